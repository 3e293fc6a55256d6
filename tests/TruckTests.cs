/*
 * Drives the truck's wheel and hitch components by sending Start, Update and trigger messages by
 * hand. Wheels are checked for ground placement, spin from collider rpm, steering, slip effects
 * and how trailer wheels behave while coupled. The hitch tests follow the coupling from touch, to
 * button, to a tap that joins or releases the trailer's ConfigurableJoint. The trailer-wheel tests
 * share the hitch's enganchado flag with k_WheelAlignment.
 */
using UnityEngine;
using Xunit;

public class TruckTests : Engine
{
	// A wheel under a WheelCollider of radius 0.5 and suspension 0.3 whose centre is at the height given.
	private static k_WheelAlignment Wheel(float height, out WheelCollider collider)
	{
		collider = new GameObject("wheelCollider").AddComponent<WheelCollider>();
		collider.transform.position = new Vector3(2, height, 0);
		collider.radius = 0.5f;
		// With radius 0.5 and suspension 0.3, the expected wheel heights in the tests below follow
		// from these two values.
		collider.suspensionDistance = 0.3f;
		k_WheelAlignment wheel = new GameObject("wheel").AddComponent<k_WheelAlignment>();
		wheel.CorrespondingCollider = collider;
		return wheel;
	}

	private static void Frame(Component component)
	{
		component.gameObject.SendMessage("Update");
	}

	[Fact]
	public void WheelSitsOnTheGroundAndTurnsWithRpmAndSteering()
	{
		k_WheelAlignment wheel = Wheel(0.7f, out WheelCollider collider);
		collider.rpm = 100;
		collider.steerAngle = 10;
		wheel.gameObject.SendMessage("Start");
		Frame(wheel);
		Frame(wheel);
		// A wheel whose centre is 0.7 high comes to rest at 0.5, one radius above the ground, so
		// it sits on the contact point.
		Assert.Equal(0.5f, wheel.transform.position.y, 0.001f);
		// At rpm 100 the wheel turns 12 degrees per frame, so two frames give 24. The orientation
		// checked next carries 12 about x, one frame's step, together with the 10-degree steer
		// about y.
		Assert.Equal(24f, wheel.RotationValue, 0.001f);
		Assert.Equal(0, Vector3.Distance(Quaternion.Euler(12, 10, 0) * Vector3.forward, wheel.transform.rotation * Vector3.forward), 0.001f);
	}

	[Fact]
	public void WheelInTheAirHangsAtFullSuspensionDrop()
	{
		k_WheelAlignment wheel = Wheel(5, out _);
		wheel.gameObject.SendMessage("Start");
		Frame(wheel);
		// With no ground under it the wheel drops the full suspension distance: 5 - 0.3 = 4.7.
		Assert.Equal(4.7f, wheel.transform.position.y, 0.001f);
	}

	[Fact]
	public void TrailerWheelIsLockedAndTurnedByTheTowColliderOnlyWhileHitched()
	{
		k_WheelAlignment wheel = Wheel(0.7f, out WheelCollider collider);
		collider.rpm = 10;
		WheelCollider tow = new GameObject("towCollider").AddComponent<WheelCollider>();
		tow.rpm = 50;
		wheel.acoplado = true;
		wheel.CorrespondingColliderRotation = tow;
		wheel.cfgJoint = wheel.gameObject.AddComponent<ConfigurableJoint>();
		wheel.engancheAcoplado = new GameObject("enganche").AddComponent<k_EngancheCamion>();
		wheel.engancheAcoplado.enganchado = true;
		wheel.gameObject.SendMessage("Start");
		Frame(wheel);
		Assert.Equal(ConfigurableJointMotion.Locked, wheel.cfgJoint.zMotion);
		// While hitched, the tow collider's rpm 50 drives the spin at 6 degrees per frame, and the
		// brake stays off.
		Assert.Equal(6f, wheel.RotationValue, 0.001f);
		Assert.Equal(0f, collider.brakeTorque);

		wheel.engancheAcoplado.enganchado = false;
		Frame(wheel);
		Assert.Equal(ConfigurableJointMotion.Free, wheel.cfgJoint.zMotion);
		// Once unhitched, the joint is freed, a 1000 brake is applied, and the wheel's own rpm 10
		// adds 1.2: 6 + 1.2 = 7.2.
		Assert.Equal(7.2f, wheel.RotationValue, 0.001f);
		Assert.Equal(1000f, collider.brakeTorque);

		wheel.engancheAcoplado.enganchado = true;
		Frame(wheel);
		// Hitching again takes the brake back off.
		Assert.Equal(0f, collider.brakeTorque);
	}

	[Fact]
	public void SidewaysSlipPastTheLimitSpawnsTheSlipEffectWhereTheWheelTouches()
	{
		k_WheelAlignment wheel = Wheel(0.7f, out WheelCollider collider);
		wheel.SlipPrefab = new GameObject("SlipTest");
		// The prefab is made inactive, and the check looks for "SlipTest(Clone)", so only a
		// spawned copy is counted.
		wheel.SlipPrefab.active = false;
		wheel.gameObject.SendMessage("Start");
		collider.sidewaysSlip = -1.5f;
		Frame(wheel);
		// A sideways slip of magnitude 1.5 is below the limit, so no effect is spawned.
		Assert.Null(GameObject.Find("SlipTest(Clone)"));

		collider.sidewaysSlip = -1.6f;
		Frame(wheel);
		// At magnitude 1.6 the effect appears at the wheel's ground contact point, (2, 0, 0).
		Assert.Equal(0, Vector3.Distance(new Vector3(2, 0, 0), GameObject.Find("SlipTest(Clone)").transform.position), 0.001f);
	}

	// The truck's coupling with its hitch button, the trailer's joint and the trailer's coupling.
	protected static k_EngancheCamion Hitch(out Collider trailerCoupling)
	{
		GameObject coupling = new GameObject("EngancheCamion");
		coupling.tag = "EngancheCamion";
		coupling.AddComponent<Collider>();
		k_EngancheCamion hitch = coupling.AddComponent<k_EngancheCamion>();
		hitch.guiEnganche = Button(new GameObject("botonEnganche"), 100, 100);
		hitch.texturaEnganchar = new Texture2D { name = "enganchar" };
		hitch.texturatDesenganchar = new Texture2D { name = "desenganchar" };
		hitch.engancheCamion = coupling.AddComponent<Rigidbody>();
		hitch.cfgJoint = new GameObject("acoplado").AddComponent<ConfigurableJoint>();
		// The trailer's coupling collider is the only contact that counts for hitching, as the
		// road collider in the next test shows.
		trailerCoupling = ColliderOn("EngancheAcoplado", "EngancheAcoplado");
		coupling.SendMessage("Start");
		return hitch;
	}

	[Fact]
	public void HitchButtonShowsOnlyWhileTheCouplingsTouch()
	{
		k_EngancheCamion hitch = Hitch(out Collider trailerCoupling);
		Assert.False(hitch.guiEnganche.enabled);
		hitch.gameObject.SendMessage("OnTriggerStay", ColliderOn("road"));
		// Touching a collider that is not the trailer coupling leaves the button hidden.
		Assert.False(hitch.guiEnganche.enabled);

		hitch.gameObject.SendMessage("OnTriggerStay", trailerCoupling);
		Assert.True(hitch.guiEnganche.enabled);
		Assert.True(hitch.permitirEnganchar);
		Assert.Same(hitch.texturaEnganchar, hitch.guiEnganche.texture);

		hitch.gameObject.SendMessage("OnTriggerExit", trailerCoupling);
		// Leaving contact while not hitched hides the button again and withdraws permission to
		// hitch.
		Assert.False(hitch.guiEnganche.enabled);
		Assert.False(hitch.permitirEnganchar);
	}

	[Fact]
	public void TapOnTheShownButtonHitchesTheTrailerAndASecondTapReleasesIt()
	{
		k_EngancheCamion hitch = Hitch(out Collider trailerCoupling);
		k_WheelAlignment trailerWheel = Wheel(0.7f, out _);
		trailerWheel.acoplado = true;
		trailerWheel.CorrespondingColliderRotation = trailerWheel.CorrespondingCollider;
		trailerWheel.cfgJoint = trailerWheel.gameObject.AddComponent<ConfigurableJoint>();
		trailerWheel.engancheAcoplado = hitch;
		hitch.gameObject.SendMessage("OnTriggerStay", trailerCoupling);

		Click(150, 150);
		hitch.gameObject.SendMessage("Update");
		Assert.True(hitch.enganchado);
		// Hitching connects the trailer joint to the truck coupling's Rigidbody and switches the
		// button to its release texture.
		Assert.Same(hitch.engancheCamion, hitch.cfgJoint.connectedBody);
		Assert.Same(hitch.texturatDesenganchar, hitch.guiEnganche.texture);
		Frame(trailerWheel);
		// The trailer wheel shares this hitch, so its joint locks on its next frame.
		Assert.Equal(ConfigurableJointMotion.Locked, trailerWheel.cfgJoint.zMotion);

		hitch.gameObject.SendMessage("OnTriggerExit", trailerCoupling);
		// While hitched the button stays shown after the couplings part, so the trailer can still
		// be released.
		Assert.True(hitch.guiEnganche.enabled);
		Application.platform = RuntimePlatform.Android;
		TouchAt(150, 150, TouchPhase.Began);
		hitch.gameObject.SendMessage("Update");
		Assert.False(hitch.enganchado);
		Assert.Null(hitch.cfgJoint.connectedBody);
		hitch.gameObject.SendMessage("Update");
		// After the release the couplings are apart, so a second Update with the same touch does
		// not hitch the trailer again.
		Assert.False(hitch.enganchado);
	}

	[Fact]
	public void TapWithNoContactDoesNothing()
	{
		k_EngancheCamion hitch = Hitch(out _);
		Click(150, 150);
		hitch.gameObject.SendMessage("Update");
		Assert.False(hitch.enganchado);
		// With no contact the button was never enabled, so a tap on its spot leaves the joint
		// unconnected.
		Assert.Null(hitch.cfgJoint.connectedBody);
	}
}
