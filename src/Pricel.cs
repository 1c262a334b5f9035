/*
 * Keeps a crosshair rectangle just right of and below screen centre, recomputed each Update and
 * drawn in OnGUI.
 */
using UnityEngine;

public class Pricel : MonoBehaviour {

	public Texture2D crosshairTexture;
	private Rect r;
	public void Update () {

		r = new Rect((Screen.width / 1.92f) - (crosshairTexture.width / 1.8f),
		  (Screen.height / 1.9f) - (crosshairTexture.height / 2),
		  crosshairTexture.width,
		  crosshairTexture.height);
	}

	public void OnGUI()
	{
		GUI.Label (r, crosshairTexture);
	}
}
