/*
 * Loads the named scene in the background with activation held back, and shows a timed counter
 * that must reach 100 before the scene may activate.
 */
using UnityEngine;
using System;
public class loading_level : MonoBehaviour
{
	public string level_name;
	AsyncOperation AsOp;
	private float loading_progress = 0;
	private int Round_load;
	public void Start()
	{
		AsOp = Application.LoadLevelAsync(level_name);
		AsOp.allowSceneActivation = false;
	}
	public void OnGUI()
	{
		
		if (loading_progress <= 100)
		{
			// At 6 per second of frame time, the counter reaches 100 after about 16.7 seconds.
			loading_progress += Time.deltaTime * 6;
			Round_load = Mathf.RoundToInt(Mathf.Clamp(loading_progress, 0, 100));
		} 
		if (AsOp.progress == 0.9f && Round_load == 100)
		{
			GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 200, 300, 300), "PRESS ANY KEY TO CONTINUE");
			AsOp.allowSceneActivation = true;
		}
		if (AsOp != null)
		{
			GUI.Label(new Rect(Screen.width / 2 - 65, Screen.height / 5 + 220, Screen.width, Screen.height), "    LOADING   " + Round_load);
		}
	} 
}
