/*
 * Builds the level select as its scene holds it and checks that saved progress opl unlocks levels
 * 1 to opl + 1, at most ten, that only unlocked levels load, and that back and Escape lead to the
 * menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	// Level select as the scene holds it: a main camera, ten locked level buttons at x 1 to 10, "back" at x 0.
	static LevelsScript LevelSelect(int opl)
	{
		Application.LoadLevel("LevelsScene");
		PlayerPrefs.SetInt("opl", opl);
		// Camera.main needs this tag; a camera at the origin turns screen point (x, 0) into a ray
		// through the button at x.
		new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
		LevelsScript select = new GameObject("select").AddComponent<LevelsScript>();
		select.levels = Enumerable.Range(1, 10).Select(i => Rig.Box(i.ToString(), i, 0)).ToArray();
		foreach (GameObject level in select.levels)
		{
			level.GetComponent<SpriteRenderer>().color = Color.gray;
			level.GetComponent<BoxCollider>().enabled = false;
		}
		Rig.Box("back", 0, 0);
		new GameObject("bg").transform.parent = select.transform;
		GameObject loading = new GameObject("loading");
		loading.transform.parent = select.transform;
		loading.SetActive(false);
		Host.Frame();
		return select;
	}

	static string Unlocked(LevelsScript select)
	{
		return string.Join(" ", select.levels.Where(l => l.GetComponent<BoxCollider>().enabled && l.GetComponent<SpriteRenderer>().color.Equals(Color.white)).Select(l => l.name));
	}

	[Fact]
	public void UnlocksUpToSavedProgressAndLoadsATappedLevel()
	{
		LevelsScript select = LevelSelect(2);
		Assert.Equal("1 2 3", Unlocked(select));

		// Level 4 is locked with opl 2, its collider off, so the ray hits nothing and the scene
		// stays.
		Host.Tap(4, 0);
		Assert.Equal("LevelsScene", Application.loadedLevelName);
		Assert.True(select.transform.FindChild("bg").gameObject.activeSelf);

		Host.Tap(3, 0);
		Assert.Equal("Level 3", Application.loadedLevelName);
		// The LevelsScene objects are unloaded but still referenced here, so their state after the
		// tap can be read.
		Assert.False(select.transform.FindChild("bg").gameObject.activeSelf);
		Assert.True(select.transform.FindChild("loading").gameObject.activeSelf);
	}

	[Fact]
	public void BackAndEscapeGoToTheMenu()
	{
		Assert.Equal("1 2 3 4 5 6 7 8 9 10", Unlocked(LevelSelect(15)));
		Assert.Contains("Ad requested", Rig.Output(() => Host.Tap(0, 0)));
		Assert.Equal("ManuScene", Application.loadedLevelName);

		LevelSelect(0);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("ManuScene", Application.loadedLevelName);
	}
}
