/*
 * Sends each level script trigger contacts by tag and compares the expected active objects and
 * kinematic bodies, each list written as space-separated names in alphabetical order, covering
 * death zones, handovers, returns and finishes for Levels 1 to 10 and TruckTriggerZone.
 */
using UnityEngine;
using Xunit;

// Each contact moves the level one step on; after each, what is active and which bodies are kinematic.
public class LevelTests
{
	static void Step(Rig rig, Component script, string tag, string active, string kinematic)
	{
		Rig.Enter(script, tag);
		Assert.Equal(active, rig.Active());
		Assert.Equal(kinematic, rig.Kinematic());
	}

	static void DeathZoneFails<T>(string level) where T : MonoBehaviour, new()
	{
		Rig rig = new Rig(level);
		// A dethzone contact is expected to leave only failed active and no body kinematic.
		Step(rig, rig.Add<T>("body"), "dethzone", "failed", "");
	}

	[Fact]
	public void Level1FailsInTheDeathZoneHandsOverAndFinishes()
	{
		DeathZoneFails<Level1>("Level 1");
		Rig rig = new Rig("Level 1", "butttons truck1 maincam1 carpark1");
		Level1 level = rig.Add<Level1>("body");
		// The first park turns truck2, maincam2 and carpark2 on, maincam1 and carpark1 off, and
		// makes truck11 kinematic; the second shows complete and saves opl 1.
		Step(rig, level, "truckpark", "butttons carpark2 maincam2 truck1 truck2", "truck11");
		Step(rig, level, "truckpark2", "complete truck1 truck2", "truck11 truck22");
		Assert.Equal(1, PlayerPrefs.GetInt("opl"));
	}

	[Fact]
	public void Level2FailsInTheDeathZone() { DeathZoneFails<Level2>("Level 2"); }

	[Fact]
	public void Level3FailsInTheDeathZoneHandsBackAndFinishes()
	{
		DeathZoneFails<Level3>("Level 3");
		Rig rig = new Rig("Level 3", "butttons truck2 maincam2 truckpark3", "truck11");
		Level3 level = rig.Add<Level3>("body");
		// Handing back frees truck11 and swaps maincam2, truck2 and truckpark3 for maincam1 and
		// truckpark4; finishing then makes truck1 kinematic.
		Step(rig, level, "truckpark3", "butttons maincam1 truckpark4", "");
		Step(rig, level, "truckpark4", "complete maincam1 truckpark4", "truck1");
	}

	[Fact]
	public void Level38HandsBackAndFinishesWithoutDeathZone()
	{
		Rig rig = new Rig("Level 8", "butttons truck2 maincam2 truckpark3", "truck11");
		Level38 level = rig.Add<Level38>("body");
		// Level38 has no death zone, so dethzone changes nothing.
		Step(rig, level, "dethzone", "butttons maincam2 truck2 truckpark3", "truck11");
		Step(rig, level, "truckpark3", "butttons maincam1 truckpark4", "");
		Step(rig, level, "truckpark4", "complete maincam1 truckpark4", "truck1");
	}

	[Fact]
	public void Level47HandsOverAndFinishes()
	{
		Rig rig = new Rig("Level 4", "butttons truck1 maincam1 truckpark1");
		Level47 level = rig.Add<Level47>("body");
		// truckpark makes truck11 kinematic, turns maincam1 and truckpark1 off, and turns
		// maincam2, truck2 and truckpark2 on.
		Step(rig, level, "truckpark", "butttons maincam2 truck1 truck2 truckpark2", "truck11");
		Step(rig, level, "truckpark2", "complete maincam2 truck1 truck2 truckpark2", "truck11 truck22");
	}

	[Fact]
	public void Level5KeepsItsParentAndIgnoresHalipad2()
	{
		Rig rig = new Rig("Level 5");
		Level5 level = rig.Add<Level5>("body");
		Host.Frame();
		Assert.Same(rig.Get("parent").transform, level.transform.parent);
		Step(rig, level, "halipad2", "butttons", "");
	}

	[Fact]
	public void Level6HandsOverAndFinishes()
	{
		Rig rig = new Rig("Level 6", "butttons truck1 truck2 maincam2 truckpark2", "truck11");
		Level6 level = rig.Add<Level6>("body");
		Step(rig, level, "truckpark2", "butttons maincam1 truck1 truckpark1", "");
		// Handing back swaps truck2, maincam2 and truckpark2 for maincam1 and truckpark1 and frees
		// truck11; the finish makes truck1 and truck2 kinematic.
		Step(rig, level, "truckpark", "complete maincam1 truck1", "truck1 truck2");
	}

	[Fact]
	public void Level9RoundTripSwapsControlsAndFinishes()
	{
		Rig rig = new Rig("Level 9", "butttons buttons truck1 maincam1 carpark1", "truck22");
		Level9 level = rig.Add<Level9>("body");
		Step(rig, level, "truckpark", "buttons butttons carpark2 maincam2 truck1 truck2", "truck11");
		// The second park trades buttons, carpark2 and maincam2 for joysticks and maincam3;
		// truckpark5 then frees truck11 and turns maincam1 on, and truckpark6 swaps butttons for
		// complete.
		Step(rig, level, "truckpark2", "butttons joysticks maincam3 truck1 truck2", "truck11 truck22");
		Step(rig, level, "truckpark5", "butttons joysticks maincam1 maincam3 truck1 truck2", "truck22");
		Step(rig, level, "truckpark6", "complete joysticks maincam1 maincam3 truck1 truck2", "truck22");
	}

	[Fact]
	public void Level10RoundTripLeavesTheFirstTruckFree()
	{
		Rig rig = new Rig("Level 10", "truck1 maincam1 carpark1", "truck22");
		Level10 level = rig.Add<Level10>("body");
		Step(rig, level, "truckpark", "carpark2 maincam2 truck1 truck2", "truck11");
		Step(rig, level, "truckpark2", "maincam3 truck1 truck2", "truck11 truck22");
		// truckpark5 changes nothing here, and truckpark6 frees truck11 without any complete panel
		// showing.
		Step(rig, level, "truckpark5", "maincam3 truck1 truck2", "truck11 truck22");
		Step(rig, level, "truckpark6", "maincam1 maincam3 truck1 truck2", "truck22");
	}

	[Fact]
	public void TruckTriggerZoneHandsOverTrucksAndCameras()
	{
		Rig rig = new Rig("Level 8", "truck1 maincam1", "truck22");
		TruckTriggerZone zone = rig.Add<TruckTriggerZone>("body");
		Step(rig, zone, "truckpark", "carpark2 maincam2 truck1 truck2", "truck11 truck22");
		Step(rig, zone, "truckpark2", "maincam3 truck1 truck2", "truck11 truck22");
		// halipad1 turns maincam3 off and maincam2 on, and frees truck22.
		Step(rig, zone, "halipad1", "maincam2 truck1 truck2", "truck11");
	}
}
