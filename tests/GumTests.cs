/*
 * Plays the scenes from the gum-type choice (index 2) through the making (3) to the decoration
 * (4), setting the AppController statics the scenes read before each launch. No animation clips
 * run, so the tests send the making's animation events to Bowl_2 by hand and move simulated time
 * forward with Engine.Wait. After each stretch they check sprites, triggers and the level. The
 * decoration tests tap the bottom buttons and choices and drag a feature in screen pixels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GumTests : GameTest {
	static readonly string[] Panels = { "BubblePackingChoices", "BubbleTapePackingChoices", "ChewPackingChoices",
		"BubbleToppingChoices", "BubbleTapeToppingChoices", "ChewToppingChoices", "FeatureChoices" };

	[Fact]
	public void ChoosingAGumTypeStoresItAndLoadsTheMaking() {
		Launch(2);
		Tap("Type3");
		Assert.Equal(1, Count(Click));
		Assert.Equal(3, AppController.bubbleTypeNo);
		Assert.Equal(3, Engine.level);
	}

	[Fact]
	public void MakingPoursMixesChewsAndBlowsTheBubble() {
		// Launch does not reset IsLocked, so the false that follows comes from the scene's own
		// scripts.
		AppController.IsLocked = true;
		AppController.bottleObjNo = 2;
		AppController.bubbleTypeNo = 1;
		Launch(3);
		Assert.False(AppController.IsLocked);
		// BubbleMaking sits on Bowl_2, so that object receives the clip's events.
		Event("Bowl_2", "sprite");
		Assert.True(Active("Pouring"));
		Assert.Equal("pouring2", SpriteOf("Pouring"));
		// Wait counts simulated time in 50 ms frames, so Wait(2) runs 40 frames and lets any
		// coroutine pause of up to two seconds finish.
		Engine.Wait(2);
		Assert.False(Active("Pouring"));
		Assert.True(Active("Mixture"));
		Assert.Equal("mixture2", SpriteOf("Mixture"));
		Event("Bowl_2", "bubbleAnimation");
		Engine.Wait(2);
		Assert.Equal("chew2", SpriteOf("FinalChew"));
		Assert.Contains("Animator FinalChew: trigger Start", Engine.output);
		Engine.Wait(4);
		Assert.Contains("Animator Bowl_1: trigger End", Engine.output);
		Assert.False(Active("FinalChew"));
		Assert.Equal("bubble2", SpriteOf("FinalBubble"));
		Assert.Contains("Animator Capsole_1: trigger Start", Engine.output);
		Engine.Wait(4);
		Assert.Contains("Animator Capsole_2: trigger End", Engine.output);
		// After the capsules the level is still 3; the PreEating load comes within the next two
		// seconds.
		Assert.Equal(3, Engine.level);
		Engine.Wait(2);
		Assert.Equal(4, Engine.level);
	}

	[Fact]
	public void StripGumShowsTheStripThenLeaves() {
		AppController.bottleObjNo = 1;
		// Strip types 3 and 4 each get a fresh launch. Neither of them starts the chew animation,
		// and ten seconds bring each to PreEating.
		for (AppController.bubbleTypeNo = 3; AppController.bubbleTypeNo <= 4; AppController.bubbleTypeNo++) {
			Launch(3);
			Event("Bowl_2", "bubbleAnimation");
			Engine.Wait(2);
			Assert.Equal("strip1", SpriteOf("FinalStrip"));
			Assert.DoesNotContain("Animator FinalChew: trigger Start", Engine.output);
			Engine.Wait(8);
			Assert.Equal(4, Engine.level);
		}
	}

	[Fact]
	public void TheMadeGumShowsAsItsType() {
		AppController.bottleObjNo = 1;
		foreach (var (type, shown) in new[] { (3, "BubbleTape"), (4, "ChewGum"), (2, "Bubble") }) {
			AppController.bubbleTypeNo = type;
			Launch(4);
			// Where keeps only the active names, so each type must show its own gum object and no
			// other.
			Assert.Equal(new[] { shown }, new[] { "Bubble", "BubbleTape", "ChewGum" }.Where(Active));
		}
		// The last launch was type 2 with bottleObjNo 1.
		Assert.Equal("FinalBubble1", SpriteOf("Bubble"));
	}

	[Fact]
	public void DecorationButtonsOpenThePanelForTheGumType() {
		AppController.bubbleTypeNo = 3;
		Launch(4);
		Tap("Packing");
		Assert.True(Active("SelectionBg"));
		Assert.Equal(new[] { "BubbleTapePackingChoices" }, Panels.Where(Active));
		Assert.Equal("BubbleTapePacking", AppController.bubbleFinal);
		Tap("Toppings");
		Assert.Equal(new[] { "BubbleTapeToppingChoices" }, Panels.Where(Active));
		Assert.Equal("BubbleTapeTopping", AppController.bubbleFinal);
		Tap("Face");
		Assert.Equal(new[] { "FeatureChoices" }, Panels.Where(Active));
		Assert.Equal("Features", AppController.bubbleFinal);
		Tap("Next");
		Assert.Equal(5, Engine.level);
	}

	[Fact]
	public void PickingADecorationSetsItsSpriteOrFeature() {
		AppController.bubbleTypeNo = 1;
		Launch(4);
		Tap("Toppings");
		Tap("BubbleToppingChoices2");
		Assert.False(Active("SelectionBg") || Active("BubbleToppingChoices"));
		Assert.True(Active("BubbleTopping"));
		Assert.Equal("BubbleTopping2", SpriteOf("BubbleTopping"));
		foreach (var (no, feature, type) in new[] { (6, "Eyes", "eyes"), (7, "Nose", "nose"), (8, "Mouth", "mouth") }) {
			Tap("Face");
			Tap("FeatureChoices" + no);
			Assert.Equal(("feature" + no, type), (SpriteOf(feature), AppController.FeatureType));
		}
		Assert.True(Active("Eyes") && Active("Nose") && Active("Mouth"));
		Assert.Equal("feature6", SpriteOf("Eyes"));
	}

	[Fact]
	public void ADraggedFeatureFollowsTheFingerWithinBoundsUntilATapLocksIt() {
		AppController.bubbleTypeNo = 1;
		Launch(4);
		Tap("Face");
		Tap("FeatureChoices1");
		// At 0.0125 units per pixel, x 120 maps to (120 - 240) × 0.0125 = -1.5, and y 790 maps to
		// 4.875, which the drag holds at 3.6. The later y 0 maps to -5 and is held at -4.2.
		Engine.Drag(120, 790);
		Vector3 eyes = Obj("Eyes").transform.position;
		Assert.Equal(-1.5f, eyes.x, 4);
		Assert.Equal(3.6f, eyes.y);
		Assert.Equal(eyes, AppController.lockPos);
		Assert.True(AppController.check2);
		Engine.Drag(240, 0);
		Assert.Equal(-4.2f, Obj("Eyes").transform.position.y);
		// Tapping Packing locks the feature: IsLocked is set and Packing's own collider is turned
		// off, and any later drag leaves Eyes at lockPos.
		Tap("Packing");
		Assert.True(AppController.IsLocked);
		Assert.False(Obj("Packing").GetComponent<BoxCollider2D>().enabled);
		Engine.Drag(240, 400);
		Assert.Equal(AppController.lockPos, Obj("Eyes").transform.position);
		Assert.Equal(-4.2f, AppController.lockPos.y);
	}
}
