/*
 * Drives the menu script with simulated mouse input: pressing play sets time scale to 1 and tints
 * it gray, releasing elsewhere keeps the scene, a rate tap prints a store URL, and releasing over
 * play restores white and loads level select.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayTintsAndOpensLevelSelectRateOpensItsPage()
	{
		Application.LoadLevel("ManuScene");
		// Starts at zero so the press can be shown to set it back to 1.
		Time.timeScale = 0;
		ManuSceneScript menu = new GameObject("menu").AddComponent<ManuSceneScript>();
		menu.cam = new GameObject("camera").AddComponent<Camera>();
		SpriteRenderer play = Rig.Box("play", 0, 0).GetComponent<SpriteRenderer>();
		Rig.Box("rate", 2, 0);

		Host.Mouse(0, 0, true);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(Color.gray, play.color);

		Host.Mouse(5, 5, false);
		Host.Frame();
		Assert.Equal(Color.gray, play.color);
		Assert.Equal("ManuScene", Application.loadedLevelName);

		Assert.Contains("OpenURL market://details?id=", Rig.Output(() => Host.Tap(2, 0)));

		Host.Mouse(0, 0, false);
		Host.Frame();
		Assert.Equal(Color.white, play.color);
		Assert.Equal("LevelsScene", Application.loadedLevelName);
	}
}
