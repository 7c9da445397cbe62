// The host's part of the Unity stand-in (not Unity's API): the build's scene list, scene loads at the end
// of a frame, the frame loop with the scripts' lifecycle calls, coroutines on simulated time, and the
// touches, back key and pauses that the host feeds in. Every line the game prints goes to output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public static class Engine {
	public const int FrameMs = 50;
	public static IList<(string name, Action build)> scenes;
	public static readonly List<GameObject> objects = new List<GameObject>();
	public static readonly List<string> output = new List<string>();
	public static int level;
	public static bool quit;
	internal static int? pendingLevel;
	internal static readonly List<Touch> touches = new List<Touch>();
	internal static bool backKey;
	static long now;
	static readonly List<Routine> routines = new List<Routine>();

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator steps;
		public long wakeAt;
	}

	public static void Log(string line) {
		output.Add(line);
		Console.WriteLine(line);
	}

	// A fresh launch on a 480x800 screen: no objects, no cached ads, then the first scene of the build.
	public static void Start(IList<(string name, Action build)> buildScenes) {
		objects.Clear();
		routines.Clear();
		output.Clear();
		touches.Clear();
		Chartboost.CBBinding.Reset();
		Screen.width = 480;
		Screen.height = 800;
		Screen.sleepTimeout = 0;
		now = 0;
		quit = false;
		pendingLevel = null;
		scenes = buildScenes;
		Load(0);
	}

	// Drops the scene's objects but the kept ones, then builds the scene and wakes what it holds.
	static void Load(int index) {
		Drop(g => !g.kept);
		level = index;
		Log($"Scene {index} {scenes[index].name} loaded");
		Toggle(scenes[index].build);
	}

	// One frame: Start for new scripts, Update for all, then due coroutines, then the quit or scene load
	// asked for. Quitting disables every object, as the app's exit does.
	public static void Frame() {
		foreach (var b in Live()) {
			if (b.started || !b.gameObject.activeInHierarchy) continue;
			b.started = true;
			Call(b, "Start");
		}
		foreach (var b in Live()) if (b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
		now += FrameMs;
		foreach (var r in routines.ToList()) if (r.wakeAt <= now && routines.Contains(r)) Step(r);
		touches.Clear();
		backKey = false;
		if (quit) Drop(g => true);
		else if (pendingLevel is int next) {
			pendingLevel = null;
			Load(next);
		}
	}

	public static void Touch(Vector2 screenPoint, TouchPhase phase) {
		touches.Add(new Touch { position = screenPoint, phase = phase });
		Frame();
	}

	// One finger down on the object's point of the screen in one frame, lifted in the next.
	public static void Tap(GameObject g) {
		Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
		Touch(new Vector2(p.x, p.y), TouchPhase.Began);
		Touch(new Vector2(p.x, p.y), TouchPhase.Ended);
	}

	public static void Drag(float x, float y) {
		Touch(new Vector2(x, y), TouchPhase.Moved);
		Touch(new Vector2(x, y), TouchPhase.Ended);
	}

	public static void Back() {
		backKey = true;
		Frame();
	}

	public static void Wait(float seconds) {
		for (long end = now + Ms(seconds); now < end && !quit;) Frame();
	}

	public static void Pause(bool paused) {
		foreach (var b in Live()) Call(b, "OnApplicationPause", paused);
	}

	static long Ms(float seconds) => (long)Math.Round(seconds * 1000);

	static List<MonoBehaviour> Live() => objects.Where(g => g.activeInHierarchy)
		.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

	// Runs a change, then wakes each object it activated (Awake the first time, then OnEnable) and puts
	// to sleep each one it deactivated (OnDisable, and its coroutines stop).
	internal static void Toggle(Action change) {
		var before = objects.Where(g => g.activeInHierarchy).ToHashSet();
		change();
		foreach (var g in objects.ToList()) {
			var behaviours = g.components.OfType<MonoBehaviour>().ToList();
			if (g.activeInHierarchy && !before.Contains(g)) {
				foreach (var b in behaviours) {
					if (!b.awoken) Call(b, "Awake");
					b.awoken = true;
					Call(b, "OnEnable");
				}
			} else if (!g.activeInHierarchy && before.Contains(g)) {
				routines.RemoveAll(r => r.owner.gameObject == g);
				foreach (var b in behaviours) if (b.awoken) Call(b, "OnDisable");
			}
		}
	}

	internal static void Destroy(GameObject target) => Drop(g => g == target);

	static void Drop(Predicate<GameObject> which) {
		Toggle(() => objects.FindAll(which).ForEach(g => g.destroyed = true));
		objects.RemoveAll(g => g.destroyed);
	}

	// Calls a script's method by name, as the engine does; an exception is printed, as Unity's console
	// does, and the game goes on. A method that returns IEnumerator starts as a coroutine.
	internal static bool Call(MonoBehaviour b, string method, params object[] args) {
		var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
			null, args.Select(a => a.GetType()).ToArray(), null);
		if (m == null) return false;
		try {
			if (m.Invoke(b, args) is IEnumerator steps) b.StartCoroutine(steps);
		} catch (TargetInvocationException e) {
			Log($"Exception in {b.GetType().Name}.{method}: {e.InnerException}");
		}
		return true;
	}

	// Runs the coroutine to its next yield; a WaitForSeconds puts off the next step on simulated time.
	internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
		var r = new Routine { owner = owner, steps = steps };
		routines.Add(r);
		Step(r);
	}

	static void Step(Routine r) {
		try {
			if (r.steps.MoveNext()) {
				r.wakeAt = now + Ms((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
				return;
			}
		} catch (Exception e) {
			Log($"Exception in {r.owner.GetType().Name} coroutine: {e}");
		}
		routines.Remove(r);
	}
}

}
