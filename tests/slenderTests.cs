/*
 * Each test rebuilds the static scene through Program.Load, places slender, drives frames with
 * chosen times and steps, then checks its position or visible flag.
 */
using UnityEngine;
using Xunit;

// One class, as the tests share the scene.
public class slenderTests {
	slenderScript slender;

	void Load(bool easy, float x, float z) {
		// Clearing drops objects, such as trees, left by an earlier test.
		GameObject.scene.Clear();
		slender = Program.Load(easy);
		slender.transform.position = new Vector3(x, 0, z);
		Program.Frame(slender, 1, 0);
	}

	[Fact]
	public void ChasesFasterOnTheHardLevel() {
		Load(false, 150, 60);
		Program.Frame(slender, 2, 2);
		// From z 60 to 63 over 2 s: 1.5 units per second.
		Assert.Equal(new Vector3(150, 0, 63), slender.transform.position);
	}

	[Fact]
	public void TeleportsAfterTheLongestChase() {
		Load(true, 0, 40);
		GameObject.Find("Player").transform.position = new Vector3();
		Program.Frame(slender, 2, 60);
		Program.Frame(slender, 3, 0);
		Assert.InRange(slender.transform.position.x, 55, 252);
	}

	[Fact]
	public void WandersThenTeleportsAfterTheWaitTime() {
		Load(true, 0, 0);
		// Steps are zero, so only the clock between times 21 and 22 can move it.
		Program.Frame(slender, 21, 0);
		Assert.Equal(new Vector3(), slender.transform.position);
		Program.Frame(slender, 22, 0);
		Assert.InRange(slender.transform.position.x, 55, 252);
	}

	[Fact]
	public void SeenInFrontThroughTreesOnlyWhenHard() {
		foreach(bool easy in new[] { true, false }){
			Load(easy, 150, 130);
			Assert.True(slender.visible);
			new GameObject("tree").AddComponent<SphereCollider>().transform.position = new Vector3(150, 0, 115);
			Program.Frame(slender, 2, 0);
			Assert.Equal(!easy, slender.visible);
		}
		// z 70 is 30 away like z 130, but behind the player's default forward.
		Load(true, 150, 70);
		Assert.False(slender.visible);
	}
}
