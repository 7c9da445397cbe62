/*
 * Drives the kitchen scene (level 1) through taps, animation events and timed waits, then checks
 * which objects are visible, their sprites, the AppController fields and the Animator and Audio
 * lines recorded in Engine.output. Each test launches its own scene. Timing checks straddle each
 * delay by waiting just short of it and then for the rest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests : GameTest {
	/// <summary>
	/// Each row pairs an ingredient with the object it reveals and with the animator states
	/// expected before and after the delay.
	/// </summary>
	[Theory]
	[InlineData("OilCan", "Oil", 1, 2)]
	[InlineData("GumBase", "Gum", 2, 3)]
	public void TappingAnIngredientStartsItAndShowsItFiveSecondsLater(string can, string shown, int state, int next) {
		Launch(1);
		Tap(can);
		Assert.Equal(1, Count(Click));
		Assert.Contains($"Animator {can}: NextState = {state}", Engine.output);
		// Waiting 4.8 and then 0.2 seconds straddles the five-second delay, so the ingredient must
		// still be hidden at 4.8 and shown at exactly 5.
		Engine.Wait(4.8f);
		Assert.False(Active(shown));
		Engine.Wait(0.2f);
		Assert.True(Active(shown));
		Assert.Contains($"Animator {can}: NextState = {next}", Engine.output);
	}

	[Fact]
	public void CookingAnimationEventsPourDropOpenTheFlavoursAndSound() {
		Launch(1);
		Event("OilCan", "NextAnim");
		Assert.Contains("Animator Pour1: NextState = 1", Engine.output);
		Event("GumBase", "PouringAnim");
		// Pour1 appears at once, Pour2 one second later, and both are hidden after the second
		// second.
		Assert.True(Active("Pour1") && !Active("Pour2"));
		Engine.Wait(1);
		Assert.True(Active("Pour2"));
		Engine.Wait(1);
		Assert.False(Active("Pour1") || Active("Pour2"));
		Event("OilCan", "OilDropAnim");
		Engine.Wait(1);
		Assert.True(Active("OilDrop"));
		Assert.Contains("Animator OilDrop: trigger Start", Engine.output);
		Engine.Wait(2);
		Assert.False(Active("OilDrop"));
		Event("OilCan", "SetActive");
		Assert.True(Active("FlavorMenu"));
		Event("OilCan", "DropSound");
		Assert.Contains("Audio OilCan: play once impact", Engine.output);
	}

	[Fact]
	public void ChoosingAFlavourHidesTheChoicesAndStartsItsBottle() {
		Launch(1);
		Event("OilCan", "SetActive");
		Tap("Flavor3");
		Assert.False(Active("FlavorMenu"));
		Assert.Equal("3", SpriteOf("Bottle"));
		Assert.Contains("Animator Bottle: trigger Start", Engine.output);
		Assert.Equal(("liquid3", 3), (AppController.flavorName, AppController.bottleObjNo));
		// With the menu already hidden, a further flavour tap must leave the chosen bottle number
		// at 3.
		Tap("Flavor1");
		Assert.Equal(3, AppController.bottleObjNo);
	}

	[Fact]
	public void PouringShowsTheFlavoursDropThenItsLiquidThenStartsTheSpoon() {
		Launch(1);
		Event("OilCan", "SetActive");
		Tap("Flavor2");
		Tap("Bottle");
		Assert.Contains("Animator Bottle: trigger Tap", Engine.output);
		Event("Bottle", "ShowLiquid");
		// The drop shows the chosen flavour's number one second after the event. Two more seconds
		// hide it and show the liquid with the same number. The spoon starts only two seconds
		// after that.
		Engine.Wait(1);
		Assert.True(Active("Drop"));
		Assert.Equal("drop2", SpriteOf("Drop"));
		Engine.Wait(2);
		Assert.False(Active("Drop"));
		Assert.True(Active("Liquid"));
		Assert.Equal("liquid2", SpriteOf("Liquid"));
		Assert.Contains("Animator Bottle: trigger End", Engine.output);
		Assert.DoesNotContain("Animator Spoon: trigger Start", Engine.output);
		Engine.Wait(2);
		Assert.Contains("Animator Spoon: trigger Start", Engine.output);
	}

	[Fact]
	public void StirringShowsTheMixtureHidesTheRestAndMovesOn() {
		Launch(1);
		// Set by hand so the mixture sprite's number can be checked without choosing a flavour.
		// The three ingredients are shown first so that their hiding can be seen.
		AppController.bottleObjNo = 4;
		foreach (var name in new[] { "Oil", "Liquid", "Gum" }) Obj(name).SetActive(true);
		Tap("Spoon");
		Assert.Contains("Animator Spoon: trigger Tap", Engine.output);
		Event("Spoon", "ShowLiquid");
		Assert.True(Active("Mixture"));
		Assert.Equal("mixture4", SpriteOf("Mixture"));
		Assert.False(Active("Oil") || Active("Liquid") || Active("Gum"));
		// The move to level 2 comes at two seconds: the scene is still level 1 at 1.9 and becomes
		// level 2 after 0.1 more.
		Engine.Wait(1.9f);
		Assert.Equal(1, Engine.level);
		Engine.Wait(0.1f);
		Assert.Equal(2, Engine.level);
	}

	[Fact]
	public void MachineAnimationEventsMoveItsStateAndPlayItsSound() {
		Launch(1);
		Event("Machine", "NextState");
		Event("Machine", "MachineSound");
		Assert.Equal(new[] { "Animator Machine: NextState = 1", "Audio Machine: play machine" }, Engine.output.TakeLast(2));
	}
}
