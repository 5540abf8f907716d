// Stand-in for the UnityEngine members that the game's scripts call; Unity itself is not rebuilt.
// It keeps the loaded scene's GameObjects in memory, calls their scripts' methods by reflection,
// casts rays against box colliders and loads levels from the build list in ScenesInBuild.txt.
// Host.cs feeds input and runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub; Unity throws for an index outside 0 to
		/// 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : this; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color red { get { return new Color(1, 0, 0); } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public enum KeyCode { Escape = 27 }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Object
	{
		public virtual string name { get; set; }

		// Removes a component from its GameObject, or a GameObject from the scene.
		public static void Destroy(Object obj)
		{
			// Removal is immediate here, and a destroyed GameObject's children stay in the scene;
			// Unity destroys at the end of the frame and takes the children with it.
			Component component = obj as Component;
			if (component != null) component.gameObject.components.Remove(component);
			else GameObject.scene.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		// The loaded scene: a new GameObject joins it, and loading a level empties it.
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Active objects only, as in Unity.
		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		// Calls the named method, private ones included, on each MonoBehaviour of this object.
		public void SendMessage(string methodName, object value = null)
		{
			// A behaviour without the method is skipped silently; Unity logs an error when no
			// component receives the message.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Console.WriteLine(message); }

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	// Holds rotation as the three axes that LookAt sets; position is the world position.
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		internal Vector3 right = new Vector3(1, 0, 0), up = Vector3.up, forward = Vector3.forward;

		/// <summary>
		/// A plain world position: moving a parent doesn't move its children, as it does in Unity.
		/// </summary>
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return right * direction.x + up * direction.y + forward * direction.z;
		}

		public void Translate(float x, float y, float z) { position = position + TransformDirection(new Vector3(x, y, z)); }

		public void LookAt(Transform target)
		{
			forward = (target.position - position).normalized;
			right = Vector3.Cross(Vector3.up, forward).normalized;
			up = Vector3.Cross(forward, right);
		}

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// Axis-aligned, centred on its transform's position.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// The clip counts as playing at once, with no fade, and IsPlaying is true for whatever
		/// name was last passed, even a clip the object doesn't have; Unity returns false for that.
		/// </summary>
		public void CrossFade(string animation) { playing = animation; }

		public bool IsPlaying(string name) { return playing == name; }
	}

	// Orthographic: screen point (x, y) is the camera's position moved x along its right and y along its up.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.scene.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Transform t = transform;
			return new Ray(t.position + t.right * position.x + t.up * position.y, t.forward);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest enabled box collider of an active object that the ray enters within maxDistance;
		// a ray that starts inside a box doesn't hit it.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			direction = direction.normalized;
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject g in GameObject.scene)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !g.activeInHierarchy) continue;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float offset = origin[i] - g.transform.position[i], half = box.size[i] / 2;
					if (direction[i] == 0)
					{
						if (Math.Abs(offset) > half) exit = float.NegativeInfinity;
						continue;
					}
					float t1 = (-half - offset) / direction[i], t2 = (half - offset) / direction[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter >= 0 && enter <= exit && enter <= nearest)
				{
					nearest = enter;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode? keyDown;

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only button 0 ever reports; Unity reports each mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 0.02 seconds a frame, scaled; Unity measures each frame's real time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max) { return source.Next(min, max); }
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		/// <summary>
		/// Draws nothing, unlike Unity, which draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Application
	{
		// The game's build list, one scene name a line: a level's index is its line.
		static readonly string[] scenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ScenesInBuild.txt"));
		static int pending = -1;
		internal static bool inFrame;

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get { return scenes[loadedLevel]; } }

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(scenes, name);
			if (index < 0) Console.WriteLine("Error: level '" + name + "' is not in the build list");
			else LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= scenes.Length)
			{
				Console.WriteLine("Error: level " + index + " is not in the build list");
				return;
			}
			pending = index;
			// Outside a frame the level loads within this call; Unity does not load within the
			// call.
			if (!inFrame) EndFrame();
		}

		// A level asked for during a frame loads when the frame ends, as in Unity; loading unloads
		// the current scene: its objects leave Find, the raycasts and the frames.
		internal static void EndFrame()
		{
			inFrame = false;
			if (pending < 0) return;
			// Unity destroys the unloaded objects; here they only leave the list, so references
			// held elsewhere still read and change.
			GameObject.scene.Clear();
			loadedLevel = pending;
			pending = -1;
		}

		// No store opens here.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}
}
