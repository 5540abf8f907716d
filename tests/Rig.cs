using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A scene made in code, as the editor would wire it: each public field of a script gets the
/// object of the field's name (made on first use, with a Rigidbody), so one rig serves every script.
/// </summary>
class Rig
{
	readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
	readonly string[] shown, frozen;
	public readonly GAMEStates states;

	// Loads the level (emptying the scene); the named objects start active, the rest inactive.
	public Rig(string level, string shown = "butttons", string frozen = "", int opl = 0)
	{
		Application.LoadLevel(level);
		PlayerPrefs.SetInt("opl", opl);
		Time.timeScale = AudioListener.volume = 1;
		this.shown = shown.Split(' ');
		this.frozen = frozen.Split(' ');
		states = Add<GAMEStates>("states");
	}

	public T Add<T>(string name) where T : MonoBehaviour, new()
	{
		return Wire(new GameObject(name).AddComponent<T>());
	}

	public T Wire<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, Get(field.Name));
			if (field.FieldType == typeof(Transform)) field.SetValue(script, Get(field.Name).transform);
			if (field.FieldType == typeof(Camera)) field.SetValue(script, Get(field.Name).GetComponent<Camera>() ?? Get(field.Name).AddComponent<Camera>());
			if (field.FieldType == typeof(GAMEStates)) field.SetValue(script, states);
		}
		return script;
	}

	public GameObject Get(string name)
	{
		GameObject g;
		if (!made.TryGetValue(name, out g))
		{
			made[name] = g = new GameObject(name);
			g.SetActive(shown.Contains(name));
			g.AddComponent<Rigidbody>().isKinematic = frozen.Contains(name);
		}
		return g;
	}

	// The wired objects that are active, and those whose bodies are kinematic, by name.
	public string Active() { return string.Join(" ", made.Values.Where(g => g.activeSelf).Select(g => g.name).OrderBy(n => n)); }
	public string Kinematic() { return string.Join(" ", made.Values.Where(g => g.rigidbody.isKinematic).Select(g => g.name).OrderBy(n => n)); }

	// The script's object enters a trigger collider with that tag.
	public static void Enter(Component script, string tag)
	{
		script.gameObject.SendMessage("OnTriggerEnter", Box(tag, 0, -100, 0, tag).GetComponent<BoxCollider>());
	}

	// A sprite with a 1x1x1 box collider at (x, y, z): a button at z 5 is tapped at (x, y) by a camera at the origin.
	public static GameObject Box(string name, float x, float y, float z = 5, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		g.AddComponent<BoxCollider>();
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	// What the action prints.
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
