/*
 * Keeps a visual wheel aligned with its WheelCollider each frame. It places the wheel at the
 * ground contact or at full suspension extension, then rotates it by the steer angle plus
 * accumulated spin. It spawns SlipPrefab when sideways slip is heavy. When cfgJoint is set,
 * acoplado and the hook's enganchado choose the mode. In one mode, spin follows
 * CorrespondingColliderRotation with the joint locked and no brake. In the other, spin follows the
 * wheel's own collider with the joint free and braked.
 */
using System;
using UnityEngine;

[Serializable]
public class k_WheelAlignment : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public WheelCollider CorrespondingColliderRotation;
	public ConfigurableJoint cfgJoint;
	public bool acoplado;
	public k_EngancheCamion engancheAcoplado;
	public float RotationValue;
	public GameObject SlipPrefab;
		
	public virtual void Start()
	{
		if (!acoplado)
		{
			// An uncoupled wheel spins from its own collider, so the rotation source defaults to
			// it.
			CorrespondingColliderRotation = CorrespondingCollider;
		}
	}
	
	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		Vector3 wheelpos = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// The ray is cast downward from the collider centre for suspensionDistance plus radius,
		// which finds ground within full travel. On a hit, the wheel sits one radius above the
		// contact point.
		if (Physics.Raycast(wheelpos, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			this.transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			this.transform.position = wheelpos - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		this.transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		if (cfgJoint)
		{
			if (acoplado && engancheAcoplado.enganchado)
			{
				// Multiplying rpm by 6 turns it into degrees per second (360/60), e.g. 100 rpm
				// adds 600 degrees per second, scaled by deltaTime.
				RotationValue += (CorrespondingColliderRotation.rpm * 6) * Time.deltaTime;
				// Coupled and hooked: lock the joint along z, release the brake and spin with the tow collider.
				cfgJoint.zMotion = ConfigurableJointMotion.Locked;
				CorrespondingCollider.brakeTorque = 0;
			}
			else
			{
				RotationValue += (CorrespondingCollider.rpm * 6) * Time.deltaTime;
				cfgJoint.zMotion = ConfigurableJointMotion.Free;
				// When uncoupled, a fixed brake torque of 1000 holds the wheel, and the joint's z
				// axis is left free.
				CorrespondingCollider.brakeTorque = 1000;
			}
		}
		else
		{
			RotationValue += (CorrespondingCollider.rpm * 6) * Time.deltaTime;
		}
		WheelHit myWheelHit = new WheelHit();
		CorrespondingCollider.GetGroundHit(out myWheelHit);
		// Sideways slip beyond 1.5 in either direction spawns a prefab at the contact point on
		// every frame the slip lasts.
		if (Mathf.Abs(myWheelHit.sidewaysSlip) > 1.5f && SlipPrefab)
		{
			Instantiate(SlipPrefab, myWheelHit.point, Quaternion.identity);
		}
	}
}
