/*
 * Runs Program.Main from the menu through level select and both parking triggers of Level 1, then
 * taps next, and checks the printed lines and that Level 2 is loaded.
 */
using UnityEngine;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void PlaysFromTheMenuThroughLevel1IntoLevel2()
	{
		PlayerPrefs.SetInt("opl", 0);
		string output = Rig.Output(() => Program.Main(new[] { "play", "5", "1", "truckpark", "truckpark2", "next" }));
		Assert.Contains("5 -> LevelsScene: shows Main Camera, bg;", output);
		Assert.Contains("truckpark2 -> Level 1: shows complete, uicam, truck1, truck2; opl 1", output);
		Assert.Equal("Level 2", Application.loadedLevelName);
	}
}
