// Plays the engine's part: builds the scene, feeds input and steps frames of 0.1 s (or args[1]).
using System;
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		Time.deltaTime = args.Length > 1 ? float.Parse(args[1]) : 0.1f;
		Screen.width = 1920;
		Screen.height = 1080;
		// With a level name, only the loading screen runs: OnGUI is called once per frame until
		// that level is active, for at most 1000 frames. The loaded name is then printed, and no
		// input is read.
		if (args.Length > 0)
		{
			var loading = new GameObject().AddComponent<loading_level>();
			loading.level_name = args[0];
			loading.Start();
			for (int frame = 0; frame < 1000 && Application.loadedLevelName != args[0]; frame++)
				loading.OnGUI();
			Console.WriteLine("LEVEL " + Application.loadedLevelName);
			return;
		}
		var character = new GameObject();
		// The body sits at height 1.5, the same height as both spheres' centres.
		character.AddComponent<Animator>().bodyPosition = new Vector3(0, 1.5f, 0);
		Sphere("Wall", new Vector3(0, 1.5f, -4));
		Sphere("Water", new Vector3(2, 1.5f, 0));
		var camera = new GameObject();
		var orbit = camera.AddComponent<OrbitCamera>();
		orbit.character = character.transform;
		var crosshair = camera.AddComponent<Pricel>();
		crosshair.crosshairTexture = new Texture2D(64, 64);
		orbit.Start();
		var axes = new[] { "Mouse X", "Mouse Y", "Mouse ScrollWheel" };
		string line;
		// Each line needs three space-separated numbers: Mouse X, Mouse Y and the scroll wheel.
		// One frame then runs in Unity's order (Update, LateUpdate, OnGUI), and the camera
		// position is printed.
		while ((line = Console.ReadLine()) != null)
		{
			var values = line.Split(' ');
			for (int i = 0; i < 3; i++)
				Input.axes[axes[i]] = float.Parse(values[i]);
			crosshair.Update();
			orbit.LateUpdate();
			crosshair.OnGUI();
			Console.WriteLine(camera.transform.position);
		}
	}

	static void Sphere(string tag, Vector3 position)
	{
		var sphere = new GameObject();
		sphere.tag = tag;
		sphere.transform.position = position;
		// Adding the collider is what registers the sphere with Physics, so raycasts can hit it.
		sphere.AddComponent<SphereCollider>().radius = 1;
	}
}
