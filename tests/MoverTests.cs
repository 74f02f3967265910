/*
 * Checks the movers: a waypoint walker that keeps its height and loops, a camera that waits, flies
 * in and eases to a stop, and three turners that face their targets.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MoverTests : Level
{
	[Fact]
	public void AWalkerPassesItsWaypointsAtItsOwnHeightAndLoops()
	{
		GameObject walker = Make(default, new Vector3(0, 1, 0));
		walker.AddComponent<CharacterController>();
		AI_B ai = walker.AddComponent<AI_B>();
		ai.speed = 5;
		ai.waypoint = new[] { Make(default, new Vector3(10, 0, 0)).transform, Make(default, new Vector3(10, 0, 10)).transform, Make().transform };
		var passed = new List<int>();
		for (int frame = 0; frame < 500; frame++)
		{
			Host.Step(0.02f);
			Vector3 at = walker.transform.position;
			int i = System.Array.FindIndex(ai.waypoint, w => w.position.x == at.x && w.position.z == at.z);
			// Records each waypoint the walker lands on exactly in x and z, skipping repeats, so
			// the list shows the order in which they were passed.
			if (i >= 0 && (passed.Count == 0 || passed[passed.Count - 1] != i)) passed.Add(i);
			Assert.Equal(1, at.y);
		}
		// Ten seconds of frames are enough to pass all three waypoints and return to the first.
		Assert.Equal(new[] { 0, 1, 2, 0 }, passed);
	}

	[Fact]
	public void TheCameraFliesInAndEasesToAStop()
	{
		cameraMove cam = Make().AddComponent<cameraMove>();
		cam.stopPosition = Make(default, new Vector3(0, 0, 500)).transform;
		Host.Run(1);
		Assert.Equal(0, cam.transform.position.z);
		Host.Run(1);
		// After a one second hold, the camera covers about 15 units in its first second of flight.
		Assert.Equal(15, cam.transform.position.z, 0);
		Host.Run(5.5f);
		Assert.True(cam.flySpeed < 15);
		Host.Run(1);
		float z = cam.transform.position.z;
		Host.Run(1);
		Assert.True(cam.timeToStop);
		Assert.Equal(z, cam.transform.position.z);
	}

	[Fact]
	public void TurnersFaceTheirTargetsAboutYOnlyAndTheEyeFacesThePlayer()
	{
		rotateSlwlyTrgt crab = Make(default, new Vector3(0, 5, 0)).AddComponent<rotateSlwlyTrgt>();
		crab.targetObj = Make(default, new Vector3(10, 0, 0)).transform;
		billboardOnlyYrotate sign = Make().AddComponent<billboardOnlyYrotate>();
		sign.cameraToLookAt = Make(default, new Vector3(0, 10, 10)).AddComponent<Camera>();
		eyeballLook eye = Make().AddComponent<eyeballLook>();
		Make("Player", new Vector3(0, 5, 5));
		Host.Step(0.02f);
		Assert.Equal(1, crab.transform.forward.x, 3);
		Assert.Equal(1, sign.transform.forward.z, 3);
		// The eye at the origin looks at the player at (0,5,5), 45 degrees upward, so y and z are
		// both about 0.707.
		Assert.Equal(0.707f, eye.transform.forward.y, 3);
		Assert.Equal(0.707f, eye.transform.forward.z, 3);
	}
}
