using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as its host does, in the example's scenes. After each test, no script may have thrown.
public abstract class GameTest : IDisposable {
	protected const string Activity = "Java com.unity3d.player.UnityPlayer.currentActivity.";
	protected const string Click = Activity + "playSound(0, False)";

	// A fresh launch: the game's statics as a new process holds them, scene 0 and its first frame, then
	// the scene asked for.
	protected static void Launch(int level = 0) {
		SoundInit.AudioBegin = false;
		AppController.chartBoostMainMenu = false;
		AppController.FeatureType = null;
		AppController.eatingMenuNo = AppController.eatingBubbleNo = 1;
		Engine.Start(Scenes.All);
		Engine.Frame();
		if (level > 0) Load(level);
	}

	// A scene load as a script asks for it, then the new scene's first frame.
	protected static void Load(int level) {
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	protected static GameObject Obj(string name) => Engine.objects.Last(g => g.name == name);
	protected static void Tap(string name) => Engine.Tap(Obj(name));
	protected static void Event(string name, string method) => Obj(name).SendMessage(method);
	protected static bool Active(string name) => Obj(name).activeInHierarchy;
	protected static string SpriteOf(string name) => Obj(name).GetComponent<SpriteRenderer>().sprite?.name;
	protected static int Count(string line) => Engine.output.Count(l => l == line);
	protected static int AdMobRequests => Obj("AdMob").GetComponent<AdMobInterstitial>().requests;

	public void Dispose() => Assert.DoesNotContain(Engine.output, l => l.StartsWith("Exception"));
}
