// Plays the host's part: the Unity player would load the build's first scene and run its scripts.
// Scenes are not written here, so this makes in code the objects of each scene that the game
// reaches (blank sprites, no art), takes each command-line argument as one step, and after each
// prints the loaded level and what the player would now see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly List<GameObject> made = new List<GameObject>();
	static readonly List<GameObject> seen = new List<GameObject>();
	static GameObject root, body;

	// Each step: a button of the current scene (tapped), Escape (the key, for one frame), or a tag
	// (the Level script's truck body enters the active trigger collider with that tag).
	public static void Main(string[] args)
	{
		Application.LoadLevel(0);
		MakeScene();
		foreach (string step in args)
		{
			GameObject button = made.FirstOrDefault(g => g.name == step && g.GetComponent<BoxCollider>() != null);
			GameObject trigger = made.FirstOrDefault(g => g.tag == step && g.activeSelf);
			if (step == "Escape")
			{
				Host.Key(KeyCode.Escape);
				Host.Frame();
			}
			else if (button != null) Host.Tap(button.transform.position.x, button.transform.position.y);
			else if (trigger != null && body != null) body.SendMessage("OnTriggerEnter", trigger.GetComponent<BoxCollider>());
			else Console.WriteLine("Nothing named or tagged " + step + " here");
			if (GameObject.Find(root.name) != root) MakeScene();
			Console.WriteLine(step + " -> " + Application.loadedLevelName + ": shows " + string.Join(", ", seen.Where(g => g.activeSelf).Select(g => g.name)) + "; opl " + PlayerPrefs.GetInt("opl"));
		}
	}

	// Makes the objects of the scene that loadedLevelName names.
	static void MakeScene()
	{
		made.Clear();
		seen.Clear();
		body = null;
		switch (Application.loadedLevelName)
		{
			case "ManuScene":
				ManuSceneScript menu = Make("menu").AddComponent<ManuSceneScript>();
				root = menu.gameObject;
				menu.cam = Make("camera", true, true).AddComponent<Camera>();
				Button("play", 0);
				Button("more", 2);
				Button("rate", 4);
				break;
			case "LevelsScene":
				Make("Main Camera", true, true).AddComponent<Camera>().gameObject.tag = "MainCamera";
				LevelsScript levels = Make("levels").AddComponent<LevelsScript>();
				root = levels.gameObject;
				levels.levels = Enumerable.Range(1, 10).Select(i => Button(i.ToString(), i)).ToArray();
				foreach (GameObject level in levels.levels)
				{
					level.GetComponent<SpriteRenderer>().color = Color.gray;
					level.GetComponent<BoxCollider>().enabled = false;
				}
				Button("back", 0, -2);
				Make("bg", true, true).transform.parent = levels.transform;
				Make("loading", false, true).transform.parent = levels.transform;
				break;
			case "Level 1":
				root = Make("game");
				GAMEStates states = root.AddComponent<GAMEStates>();
				states.failed = Make("failed", false, true);
				states.pause = Make("pause", false, true);
				states.complete = Make("complete", false, true);
				states.butttons = Make("butttons", true, true);
				states.loading = Make("loading", false, true);
				root.AddComponent<ButtonsRaycasting>().uicam = Make("uicam", true, true).AddComponent<Camera>();
				Button("pause", 0).transform.parent = states.butttons.transform;
				Button("resume", 1).transform.parent = states.pause.transform;
				Button("restart", 2).transform.parent = states.pause.transform;
				Button("manu", 3).transform.parent = states.pause.transform;
				Button("next", 4).transform.parent = states.complete.transform;
				Button("rate", 5).transform.parent = states.complete.transform;

				body = Make("truck11");
				Level1 level1 = body.AddComponent<Level1>();
				level1.states = states;
				level1.truck1 = Make("truck1", true, true);
				level1.truck2 = Make("truck2", false, true);
				level1.truck11 = body;
				level1.truck22 = Make("truck22");
				level1.parent = level1.truck1.transform;
				body.AddComponent<Rigidbody>();
				level1.truck22.AddComponent<Rigidbody>();
				level1.maincam1 = Make("maincam1", true, true).AddComponent<Camera>();
				level1.maincam2 = Make("maincam2", false, true).AddComponent<Camera>();
				level1.carpark1 = Spot("carpark1", "truckpark", true);
				level1.carpark2 = Spot("carpark2", "truckpark2", false);
				break;
			default:
				Console.WriteLine("(this example makes no scene for " + Application.loadedLevelName + ")");
				root = Make(Application.loadedLevelName);
				break;
		}
	}

	static GameObject Make(string name, bool active = true, bool shown = false)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		made.Add(g);
		if (shown) seen.Add(g);
		return g;
	}

	// A button at (x, y, 5), which a camera at the origin sees at screen point (x, y).
	static GameObject Button(string name, float x, float y = 0)
	{
		GameObject g = Make(name);
		g.transform.position = new Vector3(x, y, 5);
		g.AddComponent<BoxCollider>();
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	// A parking spot's trigger collider, away from the buttons.
	static GameObject Spot(string name, string tag, bool active)
	{
		GameObject g = Make(name, active, true);
		g.tag = tag;
		g.transform.position = new Vector3(0, -100, 0);
		g.AddComponent<BoxCollider>();
		return g;
	}
}
