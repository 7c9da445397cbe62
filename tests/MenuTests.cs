/*
 * Covers the menu and the behaviour shared by every scene: the Play and store buttons,
 * interstitial ads on returning to the menu, the back key, the game music and ad SDK objects that
 * persist across scenes, screen-view logging, background scaling and touch debouncing. Each test
 * starts the scenes through Launch or Engine.Start. It reads results from Engine.output,
 * Engine.level and the static fields of AppController and SoundInit. Counting with Count makes
 * repeated or missing log lines fail.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void PlayCachesTheAdsLoadsTheKitchenAndStopsTheMenuMusic() {
		Launch();
		var music = Obj("Play").GetComponent<AudioSource>();
		Tap("Play");
		Assert.Equal(1, Count(Click));
		Assert.True(Chartboost.CBBinding.hasCachedInterstitial("GameLoopEnd"));
		Assert.True(Chartboost.CBBinding.hasCachedInterstitial("MainMenu"));
		Assert.Equal(1, Engine.level);
		Assert.False(music.isPlaying);
	}

	[Theory]
	[InlineData("MoreGames", "OpenURL market://search?q=pub:")]
	[InlineData("RateUs", "OpenURL market://details?id=")]
	public void StoreButtonsLogTheTouchAndOpenTheStore(string button, string url) {
		Launch();
		Tap(button);
		// The last three lines are the click, the analytics touch event and the store URL, in that
		// order. Level 0 confirms that the scene did not change.
		var last = Engine.output.TakeLast(3).ToList();
		Assert.Equal(new[] { Click, Activity + $"generateGAEvent(UX, touch, {button}, null)" }, last.Take(2));
		Assert.StartsWith(url, last[2]);
		Assert.Equal(0, Engine.level);
	}

	[Fact]
	public void ReturningToTheMenuShowsTheCachedInterstitialElseAsksAdMob() {
		Launch();
		Tap("Play");
		// The flag is set by hand before each return to ask for a menu interstitial. The first
		// return shows the cached one and clears the flag. The second is expected to go to AdMob
		// and to show no second interstitial.
		AppController.chartBoostMainMenu = true;
		Load(0);
		Assert.Equal(1, Count("Chartboost showInterstitial MainMenu"));
		Assert.Equal(0, AdMobRequests);
		Assert.False(AppController.chartBoostMainMenu);
		AppController.chartBoostMainMenu = true;
		Load(0);
		Assert.Equal(1, AdMobRequests);
		Assert.Equal(1, Count("Chartboost showInterstitial MainMenu"));
	}

	[Fact]
	public void FirstLaunchShowsNoInterstitial() {
		Launch();
		Assert.Equal(0, AdMobRequests);
		Assert.DoesNotContain(Engine.output, l => l.StartsWith("Chartboost showInterstitial"));
	}

	[Fact]
	public void BackKeyLoadsThePreviousSceneAndTheScreenNeverSleeps() {
		Launch(3);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Engine.Back();
		Assert.Equal(2, Engine.level);
	}

	[Fact]
	public void BackKeyWithAnAdOpenOnlyClosesItAndOnTheMenuQuits() {
		Launch(2);
		// With an interstitial open, the first Back only closes it and stays on level 2. The next
		// Back goes to level 1, and Back on level 0 quits.
		Chartboost.CBBinding.cacheInterstitial("GameLoopEnd");
		Chartboost.CBBinding.showInterstitial("GameLoopEnd");
		Engine.Back();
		Assert.Equal(2, Engine.level);
		Assert.Equal(1, Count("Chartboost closes interstitial GameLoopEnd"));
		Engine.Back();
		Assert.Equal(1, Engine.level);
		Load(0);
		Engine.Back();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GameMusicLoopsAcrossScenesUntilTheMenuRemovesIt() {
		Launch();
		Tap("Play");
		var music = GameObject.Find("GamePlayM").GetComponent<AudioSource>();
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal((0.3f, "GamePlayMusic"), (music.volume, music.clip.name));
		// The music object survives Load(2) as the same instance and is removed by the menu.
		// AudioBegin is reset, so the next Play creates the music again.
		Load(2);
		Assert.Same(music.gameObject, GameObject.Find("GamePlayM"));
		Load(0);
		Assert.Null(GameObject.Find("GamePlayM"));
		Assert.False(SoundInit.AudioBegin);
		Tap("Play");
		Assert.True(GameObject.Find("GamePlayM").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void AdSdkStartsPausesLivesAcrossScenesAndEndsWithTheApp() {
		Launch();
		Assert.Equal(1, Count("Chartboost init YOUR_CHARTBOOST_APP_ID"));
		Engine.Pause(true);
		Engine.Pause(false);
		Assert.Equal(new[] { "Chartboost pause True", "Chartboost pause False" }, Engine.output.TakeLast(2));
		Load(2);
		Assert.NotNull(GameObject.Find("ChartBoost"));
		Assert.DoesNotContain("Chartboost destroy", Engine.output);
		// Three Backs from level 2 go to level 1, then level 0, then quit, and the ad SDK is
		// destroyed only on quitting.
		Engine.Back();
		Engine.Back();
		Engine.Back();
		Assert.True(Engine.quit);
		Assert.Contains("Chartboost destroy", Engine.output);
	}

	[Fact]
	public void EachSceneLogsOneScreenViewNamedByItsScreenName() {
		Launch();
		// Launch has already loaded level 0, so loading each remaining level once should log
		// exactly one screen view per scene.
		for (int level = 1; level < Scenes.All.Length; level++) Load(level);
		foreach (var (name, _) in Scenes.All) Assert.Equal(1, Count(Activity + $"generateGAScreenView({name})"));
	}

	[Fact]
	public void BackgroundWidensOnlyOnScreensLessTallThanTheDesign() {
		// At height 720 the expected x scale is 1 + 800/480 − 720/480 = 1 + 80/480 ≈ 1.1667. At
		// 900, which is taller than 800, it stays 1.
		foreach (var (height, widened) in new[] { (720, 1 + 800f / 480 - 720f / 480), (900, 1f) }) {
			Engine.Start(Scenes.All);
			Screen.height = height;
			Engine.Frame();
			Vector3 scale = Obj("Background").transform.localScale;
			Assert.Equal(widened, scale.x, 4);
			Assert.Equal((1f, 1f), (scale.y, scale.z));
		}
		// Screen.height is still 900 from the last pass, so the expected values equal 240 ×
		// 720/480 = 360 and 400 × 900/800 = 450.
		Screen.width = 720;
		Assert.Equal(360, AppController.getMWidth(240), 3);
		Assert.Equal(450, AppController.getMHeight(400), 3);
	}

	[Fact]
	public void ASecondTouchBeforeTheFingerLiftsDoesNothing() {
		foreach (var (level, button) in new[] { (0, "MoreGames"), (1, "Bottle") }) {
			Launch(level);
			Vector3 p = Camera.main.WorldToScreenPoint(Obj(button).transform.position);
			var point = new Vector2(p.x, p.y);
			// A second Began without an Ended adds no click, and after the finger lifts the next
			// Began counts again. The check runs on both a menu button and a kitchen object.
			Engine.Touch(point, TouchPhase.Began);
			Engine.Touch(point, TouchPhase.Began);
			Assert.Equal(1, Count(Click));
			Engine.Touch(point, TouchPhase.Ended);
			Engine.Touch(point, TouchPhase.Began);
			Assert.Equal(2, Count(Click));
		}
	}
}
