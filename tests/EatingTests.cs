/*
 * Plays the Eating scene, build index 5, by tapping its buttons, then checks the page on EatingBg,
 * the ad calls, which buttons stay visible and the level loaded next. Statics that Launch does not
 * reset, such as bubbleTypeNo and bottleObjNo, are set before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EatingTests : GameTest {
	[Fact]
	public void PagesTurnDoneShowsTheAdAndTheGumAndBitesGoRound() {
		AppController.bubbleTypeNo = 1;
		AppController.bottleObjNo = 3;
		Launch(5);
		Chartboost.CBBinding.cacheInterstitial("GameLoopEnd");
		Tap("Next");
		Tap("Next");
		Assert.Equal("eatingMenu3", SpriteOf("EatingBg"));
		Tap("Back");
		Assert.Equal("eatingMenu2", SpriteOf("EatingBg"));
		Tap("Done");
		Assert.Contains("Chartboost showInterstitial GameLoopEnd", Engine.output);
		Assert.Equal(new[] { "MainMenu", "PlayAgain" }, new[] { "Back", "Next", "MainMenu", "PlayAgain" }.Where(Active));
		Assert.True(Active("Bubble"));
		Assert.Equal("FinalBubble3", SpriteOf("Bubble"));
		var bites = Enumerable.Range(0, 4).Select(_ => { Tap("Eat"); return SpriteOf("EatingBubble"); }).ToList();
		Assert.Equal(new[] { "eatingBubble1", "eatingBubble2", "eatingBubble3", "eatingBubble1" }, bites);
		Assert.False(Active("Bubble"));
	}

	[Fact]
	public void PlayAgainAndMainMenuLeaveWithTheAdFlag() {
		Launch(5);
		Tap("Done");
		Tap("PlayAgain");
		Assert.Equal(1, Engine.level);
		Assert.True(AppController.chartBoostMainMenu);
		Load(5);
		Tap("Done");
		Tap("MainMenu");
		Assert.Equal(0, Engine.level);
		// Obj returns the newest AdMob object, so this count covers only the second visit to
		// Eating.
		Assert.Equal(1, AdMobRequests);
		Assert.False(AppController.chartBoostMainMenu);
	}

	[Fact]
	public void PagesStopAtBothEndsAndDoneWorksOnce() {
		AppController.bubbleTypeNo = 1;
		Launch(5);
		Tap("Back");
		Assert.Equal(1, AppController.eatingMenuNo);
		Assert.Null(SpriteOf("EatingBg"));
		Tap("Next");
		Tap("Next");
		Tap("Next");
		Assert.Equal(3, AppController.eatingMenuNo);
		Assert.Equal("eatingMenu3", SpriteOf("EatingBg"));
		Tap("Done");
		Tap("Done");
		Assert.Equal(1, AdMobRequests);
	}
}
