// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts call, and a small player loop (PlayerLoop) through which a host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		var made = new GameObject(original.name + "(Clone)");
		made.transform.position = position;
		return made;
	}
}

public class GameObject : Object {
	public static List<GameObject> all = new List<GameObject>();
	public string tag = "Untagged";
	public Transform transform;
	List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		var added = new T { gameObject = this };
		components.Add(added);
		PlayerLoop.call(added, "Awake");
		return added;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	public static GameObject FindWithTag (string tag) {
		return all.FirstOrDefault(g => g.tag == tag);
	}

	public void SendMessage (string method) { SendMessage(method, null); }

	/// <summary>
	/// Calls the method, private ones too, on each script of this object; none is an error.
	/// </summary>
	public void SendMessage (string method, object value) {
		var found = false;
		foreach (var script in scripts.ToList()) found |= PlayerLoop.call(script, method, value);
		if (!found) throw new MissingMethodException(name, method);
	}

	internal IEnumerable<MonoBehaviour> scripts { get { return components.OfType<MonoBehaviour>(); } }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public Light light { get { return gameObject.GetComponent<Light>(); } }
	public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
}

public class MonoBehaviour : Component {
	internal bool started;

	public void StartCoroutine (IEnumerator routine) { PlayerLoop.step(routine); }

	public static void print (object message) { Console.WriteLine(message); }
}

public class Transform : Component {
	public Vector3 position, eulerAngles;
}

public class Light : Component {
	public float range;
}

public class Collider : Component {
	public bool enabled = true;
}

public class AudioClip : Object {}

public class AudioSource : Component {
	public AudioClip clip;
	public bool loop, isPlaying;
	public void Play () { isPlaying = true; }
	public void Stop () { isPlaying = false; }
	public void PlayOneShot (AudioClip clip) {}
}

public class WaitForSeconds {
	public float seconds;
	public WaitForSeconds (float seconds) { this.seconds = seconds; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString () { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
}

public struct Quaternion {
	public static Quaternion identity;
}

public static class RenderSettings {
	public static float haloStrength;
}

public static class Time {
	public static float deltaTime, time;
}

public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

public static class Application {
	/// <summary>Set by the host.</summary>
	public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
}

public static class Random {
	static System.Random rng = new System.Random();
	public static int seed { set { rng = new System.Random(value); } }
	public static int Range (int min, int max) { return rng.Next(min, max); }
}

/// <summary>
/// Keeps its strings in a plain file, one "key TAB value" a line; file is where it lives.
/// </summary>
public static class PlayerPrefs {
	public static string file = "playerprefs.txt";

	static Dictionary<string, string> read () {
		return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
	}

	public static bool HasKey (string key) { return read().ContainsKey(key); }
	public static string GetString (string key) { return read().GetValueOrDefault(key, ""); }
	public static void DeleteAll () { File.Delete(file); }

	public static void SetString (string key, string value) {
		var prefs = read();
		prefs[key] = value;
		File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
	}
}

/// <summary>
/// The host's side of the engine: Frame runs one frame (Start where due, then Update, then the
/// coroutines whose wait is over, counted in game time); Clear empties the scene.
/// </summary>
public static class PlayerLoop {
	static List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		// Taken before Update, so what starts in this frame resumes in a later one.
		var due = routines;
		routines = new List<KeyValuePair<IEnumerator, float>>();
		var scripts = GameObject.all.SelectMany(g => g.scripts).ToList();
		foreach (var script in scripts.Where(s => !s.started)) {
			script.started = true;
			call(script, "Start");
		}
		foreach (var script in scripts) call(script, "Update");
		foreach (var routine in due) if (Time.time >= routine.Value) step(routine.Key); else routines.Add(routine);
	}

	public static void Clear () {
		GameObject.all.Clear();
		routines.Clear();
	}

	internal static void step (IEnumerator routine) {
		if (!routine.MoveNext()) return;
		var wait = routine.Current as WaitForSeconds;
		routines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + (wait == null ? 0 : wait.seconds)));
	}

	internal static bool call (Component target, string method, object value = null) {
		var found = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (found == null) return false;
		found.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { value });
		return true;
	}
}

}
