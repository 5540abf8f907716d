/*
 * Drives GAMEStates in a Level 3 scene through taps, Escape and direct calls, and checks which
 * panels show, the time scale, the audio volume and the saved progress.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	// GAMEStates and ButtonsRaycasting on one object; its buttons at x 0 to 4 as uicam sees them.
	static Rig Level3()
	{
		Rig rig = new Rig("Level 3");
		rig.Wire(rig.states.gameObject.AddComponent<ButtonsRaycasting>());
		string[] buttons = { "pause", "resume", "restart", "manu", "next" };
		for (int i = 0; i < buttons.Length; i++) Rig.Box(buttons[i], i, 0);
		Host.Frame();
		return rig;
	}

	[Fact]
	public void ButtonsPauseResumeRestartMenuAndNext()
	{
		Rig rig = Level3();
		// Button i sits at x i, so a tap at (0, 0) hits pause and one at (1, 0) hits resume.
		Host.Tap(0, 0);
		Assert.Equal("pause", rig.Active());
		Host.Tap(1, 0);
		Assert.Equal("butttons", rig.Active());

		Host.Tap(0, 0);
		Host.Tap(2, 0);
		Assert.False(GAMEStates.ispauseActive);
		// After restart, loading shows beside pause; the reload is asked for within the frame, so
		// it empties the scene when the frame ends and Find gives null.
		Assert.Equal("loading pause", rig.Active());
		Assert.Equal("Level 3", Application.loadedLevelName);
		Assert.Null(GameObject.Find("states"));

		Level3();
		Host.Tap(4, 0);
		Assert.Equal("Level 4", Application.loadedLevelName);

		Level3();
		Host.Tap(3, 0);
		Assert.Equal("ManuScene", Application.loadedLevelName);
	}

	[Fact]
	public void PauseFreezesTimeAndAudioAndEscapeTogglesItWhilePlaying()
	{
		Rig rig = new Rig("Level 3");
		Host.Frame();
		rig.states.ispause(true);
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);

		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("butttons", rig.Active());
		// Time scale and volume are checked one frame after the Escape that resumed.
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);

		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("pause", rig.Active());

		rig.states.ispause(false);
		rig.states.isfailed();
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("failed", rig.Active());
	}

	[Fact]
	public void FailOrFinishWhicheverComesFirstAndProgressOnlyRises()
	{
		Rig rig = new Rig("Level 3", opl: 2);
		// Finishing at opl 2 raises it to 3, a later failure is ignored, and opl 5 stays 5.
		rig.states.isfinish();
		rig.states.isfailed();
		Assert.Equal("complete", rig.Active());
		Assert.Equal(3, PlayerPrefs.GetInt("opl"));

		rig = new Rig("Level 3", opl: 5);
		rig.states.isfinish();
		Assert.Equal(5, PlayerPrefs.GetInt("opl"));

		// Failing first keeps the failed panel and opl 2, and a second failure with that panel
		// hidden shows nothing.
		rig = new Rig("Level 3", opl: 2);
		rig.states.isfailed();
		rig.states.isfinish();
		Assert.Equal("failed", rig.Active());
		Assert.Equal(2, PlayerPrefs.GetInt("opl"));
		rig.states.failed.SetActive(false);
		rig.states.isfailed();
		Assert.Equal("", rig.Active());
	}
}
