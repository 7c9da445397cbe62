using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenFitTests {
	[Fact]
	public void BackgroundWidensOnAScreenLessTallThanTheDesign() {
		Engine.Start(new (string, Action)[] { ("MainMenu", () => {
			new GameObject("Main Camera").AddComponent<Camera>();
			new GameObject("Background").AddComponent<bgMultiRes>();
		}) });
		Screen.height = 720;
		Engine.Frame();
		Vector3 scale = GameObject.Find("Background").transform.localScale;
		Assert.Equal(1 + 800f / 480 - 720f / 480, scale.x, 4);
		Assert.Equal(1, scale.y);
		Assert.Equal(1, scale.z);
	}
}
