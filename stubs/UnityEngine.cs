// Stand-in for the Unity engine, not a real Unity: the UnityEngine types and members that the game's
// scripts call, written from those calls, so that the scripts build and run on this machine. Nothing is
// drawn: sprites are names, audio and animators print what they are told. Engine.cs is the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public static class Mathf {
	public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public class Object {
	public string name;
	internal bool destroyed;
	public static implicit operator bool(Object o) => o is not null && !o.destroyed;
	public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
	public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
}

public class GameObject : Object {
	internal readonly List<Component> components = new List<Component>();
	internal bool activeSelf = true, kept;
	public readonly Transform transform;
	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}
	public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public bool active { set => SetActive(value); }
	public void SetActive(bool value) => Engine.Toggle(() => activeSelf = value);
	public Component AddComponent(Type componentType) {
		var c = (Component)Activator.CreateInstance(componentType);
		c.gameObject = this;
		c.name = name;
		components.Add(c);
		return c;
	}
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	public Collider2D collider2D => GetComponent<Collider2D>();
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	// Calls the method of that name, with no arguments, on every script of this object; a method that
	// returns IEnumerator starts as a coroutine.
	public void SendMessage(string methodName) {
		bool received = false;
		foreach (var b in components.OfType<MonoBehaviour>().ToList()) received |= Engine.Call(b, methodName);
		if (!received) Debug.Log($"SendMessage {methodName} has no receiver on {name}");
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Collider2D collider2D => gameObject.collider2D;
	public AudioSource audio => GetComponent<AudioSource>();
	public Component GetComponent(Type type) => gameObject.GetComponent(type);
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool awoken, started;
	public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	public static void print(object message) => Debug.Log(message);
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Transform parent;
	// No rotation or scale is kept for the camera, the one transform this is asked of.
	public Vector3 InverseTransformPoint(float x, float y, float z) => new Vector3(x - position.x, y - position.y, z - position.z);
}

// An orthographic camera: orthographicSize world units from the screen's middle to its top edge.
public class Camera : Behaviour {
	public float orthographicSize = 5;
	public static Camera main => Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	float unitsPerPixel => 2 * orthographicSize / Screen.height;
	public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(transform.position.x + (p.x - Screen.width / 2f) * unitsPerPixel,
		transform.position.y + (p.y - Screen.height / 2f) * unitsPerPixel, transform.position.z + p.z);
	public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(Screen.width / 2f + (p.x - transform.position.x) / unitsPerPixel,
		Screen.height / 2f + (p.y - transform.position.y) / unitsPerPixel, p.z - transform.position.z);
}

public class Collider2D : Behaviour {
}

// A box of size world units around its object's position.
public class BoxCollider2D : Collider2D {
	public Vector2 size = new Vector2(1, 1);
	internal bool Contains(Vector2 p) => Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;
}

public static class Physics2D {
	public static Collider2D OverlapPoint(Vector2 point) => Engine.objects.Where(g => g.activeInHierarchy)
		.Select(g => g.GetComponent<BoxCollider2D>()).FirstOrDefault(b => b != null && b.enabled && b.Contains(point));
}

public class Sprite : Object {
}

public class SpriteRenderer : Component {
	public Sprite sprite;
}

public static class Resources {
	// No art ships with the project: every path gives a blank placeholder sprite named by the path.
	public static Object Load(string path, Type systemTypeInstance) => new Sprite { name = path };
	public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
}

// Keeps its parameters and prints each change. No clips run here: a trigger stays set, since no
// transition takes it, and the host sends the clips' animation events.
public class Animator : Behaviour {
	readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
	public void SetInteger(string name, int value) => Set(name, value, $"{name} = {value}");
	public void SetTrigger(string name) => Set(name, 1, "trigger " + name);
	void Set(string parameter, int value, string change) {
		if (parameters.TryGetValue(parameter, out int old) && old == value) return;
		parameters[parameter] = value;
		Debug.Log($"Animator {name}: {change}");
	}
}

public class AudioClip : Object {
}

public class AudioSource : Behaviour {
	public AudioClip clip;
	public bool loop;
	public float volume = 1;
	public bool isPlaying { get; private set; }
	public void Play() { isPlaying = true; Debug.Log($"Audio {name}: play {clip?.name}"); }
	public void Stop() { isPlaying = false; Debug.Log($"Audio {name}: stop"); }
	public void PlayOneShot(AudioClip clip) => Debug.Log($"Audio {name}: play once {clip?.name}");
}

public class WaitForSeconds {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public enum KeyCode { Escape }

public static class Input {
	public static int touchCount => Engine.touches.Count;
	public static Touch GetTouch(int index) => Engine.touches[index];
	public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && Engine.backKey;
}

public static class Screen {
	public static int width = 480, height = 800, sleepTimeout;
}

public static class SleepTimeout {
	public const int NeverSleep = -1;
}

public static class Application {
	public static void LoadLevel(int index) => Engine.pendingLevel = index;
	public static void LoadLevel(string name) => LoadLevel(Engine.scenes.ToList().FindIndex(s => s.name == name));
	public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	public static void Quit() { Engine.quit = true; Debug.Log("Quit"); }
}

public static class Debug {
	public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
}

}
