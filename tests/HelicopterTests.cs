/*
 * Places a raycast or raycast9 script at height 10, puts tagged or named boxes ahead of or below
 * it, and checks what each frame leaves active or kinematic.
 */
using UnityEngine;
using Xunit;

// The helicopter at height 10 casts its rays each frame; a pad's top face at 6.5 is 3.5 below it.
public class HelicopterTests
{
	static T Helicopter<T>(Rig rig) where T : MonoBehaviour, new()
	{
		T helicopter = rig.Add<T>("helicopter");
		helicopter.transform.position = new Vector3(0, 10, 0);
		return helicopter;
	}

	[Fact]
	public void ForwardRayPicksTheCamera()
	{
		Rig rig = new Rig("Level 5", "InteriorCamera");
		Helicopter<raycast>(rig);
		GameObject mark = Rig.Box("mark", 0, 10, 9.4f, "cam");
		Host.Frame();
		Assert.Equal("ExteriorCamera", rig.Active());

		mark.tag = "cam1";
		Host.Frame();
		Assert.Equal("InteriorCamera", rig.Active());

		mark.tag = "cam";
		// Moved to z 11, the box's near face is at 10.5, and the cam tag no longer switches
		// cameras.
		mark.transform.position = new Vector3(0, 10, 11);
		Host.Frame();
		Assert.Equal("InteriorCamera", rig.Active());
	}

	[Fact]
	public void LandingOnAPadHandsOverOrFinishes()
	{
		Rig rig = new Rig("Level 5", "butttons joysticks maincam3");
		Helicopter<raycast>(rig);
		// A pad named Rock changes nothing; named Terrain it hands over at y 6 (top 3.5 below) but
		// not at y 5 (top 4.5 below).
		GameObject pad = Rig.Box("Rock", 0, 6, 0, "halipad3");
		Host.Frame();
		Assert.Equal("butttons joysticks maincam3", rig.Active());

		pad.name = "Terrain";
		pad.transform.position = new Vector3(0, 5, 0);
		Host.Frame();
		Assert.Equal("butttons joysticks maincam3", rig.Active());

		pad.transform.position = new Vector3(0, 6, 0);
		Host.Frame();
		Assert.Equal("buttons butttons maincam1 truck1", rig.Active());

		pad.tag = "halipad4";
		Host.Frame();
		Assert.Equal("buttons butttons maincam1 maincam2 truck1 truckpark2", rig.Active());
		// Only truck2 is expected kinematic after halipad4.
		Assert.Equal("truck2", rig.Kinematic());

		pad.name = "Plane";
		pad.tag = "halipad1";
		rig.Get("joysticks").SetActive(true);
		Host.Frame();
		Assert.Equal("buttons complete maincam1 maincam2 truck1 truckpark2", rig.Active());
	}

	[Fact]
	public void Raycast9HandsOverToTheSecondTruckThenFinishes()
	{
		Rig rig = new Rig("Level 9", "butttons joysticks maincam3 truckpark5", "truck22");
		Helicopter<raycast9>(rig);
		GameObject pad = Rig.Box("Terrain", 0, 6, 0, "halipad3");
		Host.Frame();
		// raycast9 hands over on halipad3 in its first frame, leaving no body kinematic.
		Assert.Equal("buttons butttons maincam2 truck2", rig.Active());
		Assert.Equal("", rig.Kinematic());

		pad.tag = "halipad1";
		Host.Frame();
		Assert.Equal("buttons complete maincam2 truck2", rig.Active());
	}
}
