/*
 * Checks that AnimalScript, aimed at look1 past a Cube toward look2, walks with its walk clip and
 * ends disabled, idle, under the object named parent and beside look2.
 */
using UnityEngine;
using Xunit;

public class AnimalTests
{
	[Fact]
	public void WalksToLook1TurnsAtTheCubeAndStopsIdleAtLook2()
	{
		Rig rig = new Rig("Level 5");
		AnimalScript animal = rig.Add<AnimalScript>("animal");
		animal.gameObject.AddComponent<Animation>();
		animal.walk = new AnimationClip { name = "walk" };
		animal.idel = new AnimationClip { name = "idel" };
		GameObject look1 = new GameObject("look1");
		look1.transform.position = new Vector3(0, 0, 10);
		Rig.Box("Cube", 0, 0, 6);
		animal.settaarget(look1.transform, Rig.Box("look2", 4, 0, 5.3f).transform);

		// After 31 frames the animal is expected at z 3.14, still walking toward look1 at z 10.
		for (int i = 0; i < 31; i++) Host.Frame();
		Assert.Equal(3.14f, animal.transform.position.z, 3);
		Assert.True(animal.animation.IsPlaying("walk"));

		for (int i = 0; i < 1000 && animal.enabled; i++) Host.Frame();
		Assert.False(animal.enabled);
		Assert.True(animal.animation.IsPlaying("idel"));
		Assert.Same(rig.Get("parent").transform, animal.transform.parent);
		Assert.Equal(3.3f, animal.transform.position.x, 1);
		Assert.Equal(5.3f, animal.transform.position.z, 1);
	}
}
