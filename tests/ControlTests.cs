/*
 * Drives the pedal, gear-lever and camera-button scripts one Update at a time and checks the
 * fields, alphas and textures they set. The Engine base resets the static input and platform
 * before each test. Each button's inset starts at (100, 100) and is 100 pixels square, so a point
 * at 150 lands on it and a point at 50 misses.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Engine
{
	[Fact]
	public void AcceleratorDrivesAndDimsWhileWIsHeld()
	{
		GameObject gameObject = new GameObject("acelerador");
		Button(gameObject, 100, 100);
		k_PedalAcelerador pedal = gameObject.AddComponent<k_PedalAcelerador>();
		Input.keysHeld.Add(KeyCode.W);
		gameObject.SendMessage("Update");
		Assert.Equal(1, pedal.forward);
		Assert.Equal(0.35f, pedal.GetComponent<GUITexture>().color.a);

		// keysHeld persists between Updates until it is cleared, so this second Update is the
		// first to see W released.
		Input.keysHeld.Clear();
		gameObject.SendMessage("Update");
		Assert.Equal(0, pedal.forward);
		Assert.Equal(0.42f, pedal.GetComponent<GUITexture>().color.a);
	}

	[Fact]
	public void BrakeHoldsOnlyWhileTheMouseIsHeldOnItOrSIsHeld()
	{
		GameObject gameObject = new GameObject("freno");
		Button(gameObject, 100, 100);
		k_PedalFreno pedal = gameObject.AddComponent<k_PedalFreno>();
		// Click fills both the down and held sets, and nothing clears them in this test. The
		// second Click only moves the mouse to (50, 50), off the button, which is what releases
		// the brake.
		Click(150, 150);
		gameObject.SendMessage("Update");
		Assert.Equal(1, pedal.brake);
		Assert.Equal(0.35f, pedal.GetComponent<GUITexture>().color.a);

		Click(50, 50);
		gameObject.SendMessage("Update");
		Assert.Equal(0, pedal.brake);
		Assert.Equal(0.42f, pedal.GetComponent<GUITexture>().color.a);

		// With the mouse still off the button, S alone brings the brake back.
		Input.keysHeld.Add(KeyCode.S);
		gameObject.SendMessage("Update");
		Assert.Equal(1, pedal.brake);
	}

	[Fact]
	public void OnTouchPlatformsAPedalFollowsTouchesAndIgnoresKeys()
	{
		// The Engine constructor has already reset the platform to WindowsPlayer, so Android holds
		// for this test only.
		Application.platform = RuntimePlatform.Android;
		GameObject gameObject = new GameObject("acelerador");
		Button(gameObject, 100, 100);
		k_PedalAcelerador pedal = gameObject.AddComponent<k_PedalAcelerador>();
		Input.keysHeld.Add(KeyCode.W);
		gameObject.SendMessage("Update");
		Assert.Equal(0, pedal.forward);

		// A Stationary touch on the button, not only a Began one, is enough to press the pedal.
		TouchAt(150, 150, TouchPhase.Stationary);
		gameObject.SendMessage("Update");
		Assert.Equal(1, pedal.forward);
		Assert.Equal(0.35f, pedal.GetComponent<GUITexture>().color.a);
	}

	private static k_PalancaCambios GearLever()
	{
		GameObject gameObject = new GameObject("palanca");
		k_PalancaCambios lever = gameObject.AddComponent<k_PalancaCambios>();
		lever.gTexture = Button(gameObject, 100, 100);
		lever.texturaReverse = new Texture2D { name = "reverse" };
		lever.texturaForward = new Texture2D { name = "forward" };
		return lever;
	}

	[Fact]
	public void GearLeverFlipsOnEachClickOnIt()
	{
		k_PalancaCambios lever = GearLever();
		Click(50, 50);
		lever.gameObject.SendMessage("Update");
		Assert.False(lever.palancaReversa);

		Click(150, 150);
		lever.gameObject.SendMessage("Update");
		Assert.True(lever.palancaReversa);
		Assert.Same(lever.texturaReverse, lever.gTexture.texture);
		// No new Click is made, but the mouse-down from the last Click is never cleared, so this
		// Update sees another press on the button and flips the lever back.
		lever.gameObject.SendMessage("Update");
		Assert.False(lever.palancaReversa);
		Assert.Same(lever.texturaForward, lever.gTexture.texture);
	}

	[Fact]
	public void OnTouchPlatformsTheGearLeverFlipsWhenTheTouchEnds()
	{
		Application.platform = RuntimePlatform.IPhonePlayer;
		k_PalancaCambios lever = GearLever();
		// Began alone leaves the lever as it was; only the Ended touch at the same spot flips it.
		TouchAt(150, 150, TouchPhase.Began);
		lever.gameObject.SendMessage("Update");
		Assert.False(lever.palancaReversa);

		TouchAt(150, 150, TouchPhase.Ended);
		lever.gameObject.SendMessage("Update");
		Assert.True(lever.palancaReversa);
		Assert.Same(lever.texturaReverse, lever.gTexture.texture);
	}

	[Fact]
	public void CameraButtonSwitchesToTheTopCameraAndBackRestoringTheChaseCamera()
	{
		GameObject chase = new GameObject("Main Camera");
		SmoothFollow follow = chase.AddComponent<SmoothFollow>();
		GameObject top = new GameObject("Top Camera");
		top.active = false;
		GameObject gameObject = new GameObject("kamera");
		k_CameraControlyeni control = gameObject.AddComponent<k_CameraControlyeni>();
		control.cameramain = chase;
		control.camerayukari = top;
		control.guitexture_camera = Button(gameObject, 100, 100);

		TouchAt(150, 150, TouchPhase.Began);
		gameObject.SendMessage("Update");
		Assert.False(chase.active);
		Assert.True(top.active);
		// The Stationary touch that follows the switch leaves the top camera active, so holding
		// the touch does not switch back.
		TouchAt(150, 150, TouchPhase.Stationary);
		gameObject.SendMessage("Update");
		Assert.True(top.active);

		// Height and distance are changed before switching back, so the asserts show they are set
		// to 5.5 and 12 again rather than left as they were.
		follow.height = 20;
		follow.distance = 3;
		TouchAt(150, 150, TouchPhase.Began);
		gameObject.SendMessage("Update");
		Assert.True(chase.active);
		Assert.False(top.active);
		Assert.Equal(5.5f, follow.height);
		Assert.Equal(12f, follow.distance);
	}
}
