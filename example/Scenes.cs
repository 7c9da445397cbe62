// The host's part, not Unity: the game's six scenes in build order, under their index and name. Engine
// scenes are not written, so each is built in code as the scene would hold it, from the game's own
// scripts with every field they use wired. Positions are world units on a 6 by 10 screen.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine's scene load, so the objects it leaves active get Awake and
/// OnEnable only after the whole builder returns, in creation order, while objects hidden with Off
/// are not woken at all until they are first shown.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Position is the build index. Application.LoadLevel(name) finds its index here, and each
	/// builder passes that same index to Services, so the two must change together.
	/// </summary>
	public static readonly (string name, Action build)[] All = {
		("MainMenu", BuildMainMenu), ("Cooking", BuildCooking), ("PostFinalGum", BuildPostFinalGum),
		("BubbleMaking", BuildBubbleMaking), ("PreEating", BuildPreEating), ("Eating", BuildEating),
	};

	/// <summary>
	/// The constructor adds the Transform and enters the object into Engine.objects, the scene
	/// being built; the listed components follow in order, and GetComponent returns the first
	/// match.
	/// </summary>
	static GameObject Obj(string name, params Type[] components) {
		var g = new GameObject(name);
		foreach (var type in components) g.AddComponent(type);
		return g;
	}

	// A tapped object: a box collider at its own place.
	static GameObject Button(string name, float x, float y, GameObject parent = null) {
		var g = Obj(name, typeof(BoxCollider2D));
		g.transform.position = new Vector3(x, y, 0);
		// Parent sets only the hierarchy: position stays the world position given. A child of an
		// inactive object is itself inactive, so GameObject.Find and a touch both skip it until
		// its parent is shown.
		g.transform.parent = parent?.transform;
		return g;
	}

	/// <summary>
	/// Hidden while the load is still building, so it misses the load's wake pass; its scripts get
	/// no Awake until it is first shown.
	/// </summary>
	static GameObject Off(GameObject g) {
		g.SetActive(false);
		return g;
	}

	static T Add<T>(GameObject g) where T : Component => g.AddComponent<T>();

	// Sets the script's fields of those names, in turn, to those objects.
	static void Wire(Component script, string[] fields, GameObject[] objects) {
		// GetField finds only public fields, so a missing name gives null and SetValue then
		// throws. The objects array must be at least as long as fields.
		for (int n = 0; n < fields.Length; n++) script.GetType().GetField(fields[n]).SetValue(script, objects[n]);
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	// The camera and the object holding the back key and the screen view, which every scene has.
	static GameObject Services(int level, string screenName) {
		// At z -10 the camera is in front of the scene. With orthographic size 5 on a 480 by 800
		// screen, one pixel is 0.0125 units, so the view spans x from -3 to 3 and y from -5 to 5.
		Obj("Main Camera", typeof(Camera)).transform.position = new Vector3(0, 0, -10);
		var services = Obj("Services");
		Add<EscapeButton>(services).CurrentLevel = level;
		Add<GAScreenLog>(services).screenName = screenName;
		return services;
	}

	static void BuildMainMenu() {
		var services = Services(0, "MainMenu");
		Obj("Background", typeof(SpriteRenderer), typeof(bgMultiRes));
		var admob = Obj("AdMob", typeof(AdMobInterstitial));
		// SoundPoolInit is only in this scene. Engine.Start always builds scene 0 first, so its
		// static activity is set before any other scene loads.
		foreach (var type in new[] { typeof(GoogleAnalytics), typeof(SoundPoolInit), typeof(Audio) }) services.AddComponent(type);
		Add<ChartBoostCall>(services).AdmobObj = admob;
		Obj("ChartBoost", typeof(ChartBoostInit));
		var play = Button("Play", 0, 1);
		Add<TouchButton>(play).ButtonNo = 0;
		// The looping menu music sits on the Play object, so that object's audio property returns
		// it. Play is called during the build itself.
		var music = Add<AudioSource>(play);
		music.clip = Clip("MenuMusic");
		music.loop = true;
		music.Play();
		Add<TouchButton>(Button("MoreGames", 0, -0.5f)).ButtonNo = 1;
		Add<TouchButton>(Button("RateUs", 0, -2)).ButtonNo = 2;
	}

	static void BuildCooking() {
		// GamePlayM is made before Services, so its scripts are woken first.
		Add<SoundInit>(Obj("GamePlayM")).SoundClip = Clip("GamePlayMusic");
		Services(1, "Cooking");
		GameObject pour1 = Off(Obj("Pour1", typeof(Animator))), pour2 = Off(Obj("Pour2", typeof(Animator)));
		GameObject oilDrop = Off(Obj("OilDrop", typeof(Animator))), menu = Off(Obj("FlavorMenu"));
		GameObject oil = Off(Obj("Oil")), gum = Off(Obj("Gum")), liquid = Off(Obj("Liquid", typeof(SpriteRenderer)));
		GameObject mixture = Off(Obj("Mixture", typeof(SpriteRenderer))), drop = Off(Obj("Drop", typeof(SpriteRenderer), typeof(Animator)));
		// OilCan (ObjNo 1) and GumBase (ObjNo 2) differ only in their number, the object they show
		// and their x. Both share the pour animators, the flavor menu and the oil drop.
		foreach (var (name, no, shown, x) in new[] { ("OilCan", 1, oil, -2f), ("GumBase", 2, gum, 2f) }) {
			var cook = Add<TouchCooking>(Button(name, x, 3));
			cook.gameObject.AddComponent<Animator>();
			cook.gameObject.AddComponent<AudioSource>();
			cook.ObjNo = no;
			cook.obj = shown;
			cook.impact = Clip("impact");
			cook.fireImpact = Clip("fireImpact");
			cook.MainObj = pour1;
			cook.MainObj2 = pour2;
			cook.FlavorMenu = menu;
			cook.OilDrop = oilDrop;
		}
		var bottle = Button("Bottle", 2, -1);
		var spoon = Button("Spoon", -2, -1);
		for (int n = 1; n <= 4; n++) {
			// These are children of the hidden FlavorMenu, spaced 1.5 apart: n = 1 gives x -2.25
			// and n = 4 gives x 2.25.
			var flavor = Add<FlavorsTouch>(Button("Flavor" + n, 1.5f * n - 3.75f, 1, menu));
			flavor.ObjNo = n;
			flavor.flavorBottle = bottle;
		}
		Add<SpriteRenderer>(bottle);
		Add<Animator>(bottle);
		var pour = Add<FlavorBottletap>(bottle);
		pour.liquid = liquid;
		pour.spoonObj = spoon;
		pour.FlavorDrop = drop;
		Add<Animator>(spoon);
		var stir = Add<SpoonTap>(spoon);
		stir.mixture = mixture;
		stir.oil = oil;
		stir.liquid = liquid;
		stir.gum = gum;
		var machine = Obj("Machine", typeof(Animate), typeof(Animator), typeof(AudioSource));
		Add<MachineSoundScript>(machine).impact = Clip("machine");
	}

	static void BuildPostFinalGum() {
		Services(2, "PostFinalGum");
		// Type1 to Type4 stack down the middle: y = 4.5 - 2n gives 2.5, 0.5, -1.5 and -3.5.
		for (int n = 1; n <= 4; n++) Add<BubbleTypeSelection>(Button("Type" + n, 0, 4.5f - 2 * n)).ButtonNo = n;
	}

	static void BuildBubbleMaking() {
		Services(3, "BubbleMaking");
		var bowl1 = Obj("Bowl_1", typeof(Animator));
		var making = Add<BubbleMaking>(Obj("Bowl_2", typeof(Animator)));
		making.Bowl_1 = bowl1;
		making.Bowl_2 = making.gameObject;
		making.mixture = Off(Obj("Mixture", typeof(SpriteRenderer), typeof(Animator)));
		making.pouring = Off(Obj("Pouring", typeof(SpriteRenderer)));
		making.FinalChew = Obj("FinalChew", typeof(SpriteRenderer), typeof(Animator));
		making.FinalStrip = Obj("FinalStrip", typeof(SpriteRenderer), typeof(Animator));
		making.FinalBubble = Obj("FinalBubble", typeof(SpriteRenderer), typeof(Animator));
		making.Capsole_1 = Obj("Capsole_1", typeof(Animator));
		making.Capsole_2 = Obj("Capsole_2", typeof(Animator));
	}

	static void BuildPreEating() {
		var services = Services(4, "PreEating");
		var made = Add<PreEatingScene>(services);
		made.bubble = Off(Obj("Bubble", typeof(SpriteRenderer)));
		made.chewGum = Off(Obj("ChewGum", typeof(SpriteRenderer)));
		made.bubbleTape = Off(Obj("BubbleTape", typeof(SpriteRenderer)));
		GameObject eyes = Off(Obj("Eyes", typeof(SpriteRenderer))), nose = Off(Obj("Nose", typeof(SpriteRenderer)));
		GameObject mouth = Off(Obj("Mouth", typeof(SpriteRenderer)));
		var drag = Add<Drag>(services);
		// @object is the field named object, escaped because object is a keyword.
		drag.@object = eyes;
		drag.objectNose = nose;
		drag.objectMouth = mouth;
		string[] kinds = { "BubblePacking", "BubbleTapePacking", "ChewPacking", "BubbleTopping", "BubbleTapeTopping", "ChewTopping" };
		GameObject[] results = kinds.Select(kind => Off(Obj(kind, typeof(SpriteRenderer)))).ToArray();
		GameObject[] panels = kinds.Select(kind => Off(Obj(kind + "Choices"))).ToArray();
		GameObject features = Off(Obj("FeatureChoices")), selectionBg = Off(Obj("SelectionBg"));
		int slot = 0;
		// The slot count keeps running across all seven panels, 18 choices and then 12 features,
		// so no two of the 30 buttons share a place. Slot 0 sits at (-2.75, 4), slot 5 at (2.75,
		// 4) and slot 29 at (2.75, -0.4), and the 1-unit boxes never overlap at 1.1 spacing.
		foreach (var panel in panels.Append(features)) {
			for (int n = 1; n <= (panel == features ? 12 : 3); n++, slot++) {
				var item = Add<PreEatingSceneSelectionMenu>(Button(panel.name + n, 1.1f * (slot % 6) - 2.75f, 4 - 1.1f * (slot / 6), panel));
				item.ObjNo = n;
				item.SelectionBg_F = selectionBg;
				// Each choice gets its six kind fields set to the result sprites. The bottom
				// buttons below get the same field names, but set to the panels instead.
				Wire(item, kinds, results);
				item.Features = eyes;
				item.FeaturesNose = nose;
				item.FeaturesMouth = mouth;
			}
		}
		string[] buttons = { "Packing", "Toppings", "Face", "Next" };
		for (int n = 1; n <= 4; n++) {
			var button = Add<PreEatingSceneSelection>(Button(buttons[n - 1], 1.5f * n - 3.75f, -4));
			button.objNo = n;
			button.SelectionBg = selectionBg;
			Wire(button, kinds, panels);
			button.Features = features;
			button.FeaturesSpriteLockPos = eyes;
			button.FeaturesSpriteLockPosNose = nose;
			button.FeaturesSpriteLockPosMouth = mouth;
		}
	}

	static void BuildEating() {
		Services(5, "Eating");
		var admob = Obj("AdMob", typeof(AdMobInterstitial));
		var eatingBg = Obj("EatingBg", typeof(SpriteRenderer));
		GameObject bubble = Off(Obj("Bubble", typeof(SpriteRenderer))), chewGum = Off(Obj("ChewGum")), bubbleTape = Off(Obj("BubbleTape"));
		var eatingBubble = Off(Obj("EatingBubble", typeof(SpriteRenderer)));
		// Array order fixes ButtonNo: Back 1, Next 2, MainMenu 3, Done 4, Eat 5, PlayAgain 6.
		// MainMenu and PlayAgain start hidden.
		GameObject[] buttons = { Button("Back", -2, -4), Button("Next", 2, -4), Off(Button("MainMenu", -2, -2.5f)),
			Button("Done", 0, -4), Button("Eat", 0, -2.5f), Off(Button("PlayAgain", 2, -2.5f)) };
		// Every button gets the same set of references; only ButtonNo differs.
		for (int n = 1; n <= 6; n++) {
			var button = Add<EatingSceneFinal>(buttons[n - 1]);
			button.ButtonNo = n;
			button.BackBtn = buttons[0];
			button.NextBtn = buttons[1];
			button.MainMenuBtn = buttons[2];
			button.PlayAgainBtn = buttons[5];
			button.AdMobObj = admob;
			button.bubble = bubble;
			button.chewGum = chewGum;
			button.bubbleTape = bubbleTape;
			button.EatingBg = eatingBg;
			button.eatingBubble = eatingBubble;
		}
	}
}
