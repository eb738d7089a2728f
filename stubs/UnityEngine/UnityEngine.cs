// The Unity engine's plain stand-in (Unity is the host and is not rebuilt): only the members that the
// game's scripts and the host's side call, each doing its plain work. There is no browser or sound
// device here, so an address that would open and a clip that would play are printed instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Base of all that a scene holds; keeps the scene's objects, creates and destroys them.
	/// </summary>
	public class Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		public string name;
		float destroyAt = float.PositiveInfinity;

		public static Object Instantiate(Object original) {
			var g = (GameObject)original;
			return Instantiate(g, g.transform.position, g.transform.rotation);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var g = new GameObject(original.name + "(Clone)");
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}
		public static void Destroy(Object obj, float t) {
			obj.destroyAt = Time.time + t;
		}
		public static T[] FindObjectsOfType<T>() where T : Object {
			return scene.Where(g => Time.time < g.destroyAt).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		}
	}

	/// <summary>
	/// An object of the scene and its components.
	/// </summary>
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public void SendMessage(string methodName) {
			foreach (var c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	/// <summary>
	/// Base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Component {
	}

	/// <summary>
	/// Where an object stands and which way it faces.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	/// <summary>
	/// Plays clips; prints the name of each.
	/// </summary>
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("play " + clip.name);
		}
	}

	/// <summary>
	/// A sound, known here by its name.
	/// </summary>
	public class AudioClip : Object {
	}

	/// <summary>
	/// A point or direction in space.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static float Distance(Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			var d = target - current;
			var m = d.magnitude;
			if (m <= maxDistanceDelta)
				return target;
			var f = maxDistanceDelta / m;
			return new Vector3(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
		}
		public override string ToString() {
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		// Turns about y (yaw), then about x (pitch), with y up and no roll.
		public static Quaternion LookRotation(Vector3 forward) {
			double yaw = Math.Atan2(forward.x, forward.z) / 2;
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)),
				(float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
		}
	}

	/// <summary>
	/// The frame's clock, set by the host.
	/// </summary>
	public static class Time {
		public static float time, deltaTime, timeScale = 1f;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>
	/// The key that the host presses in this frame.
	/// </summary>
	public static class Input {
		public static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key) {
			return key == pressed;
		}
	}

	/// <summary>
	/// Saved progress, kept in memory.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return ints.GetValueOrDefault(key);
		}
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
		public static void DeleteAll() {
			ints.Clear();
		}
	}

	/// <summary>
	/// Loads scenes, quits and opens addresses.
	/// </summary>
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static event Action quitting;

		// Loading a scene destroys the objects of the one before.
		public static void LoadLevel(int index) {
			Object.scene.Clear();
			loadedLevel = index;
			Console.WriteLine("load scene " + index);
		}
		public static void Quit() {
			quitting?.Invoke();
		}
		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}
}
