/*
 * Moves this object around a loop of waypoints. Start copies the direct children of spawnPoints
 * into the waypoint list. Each Update turns the object toward the current waypoint and steps it
 * forward, moves on to the next waypoint once within 8 units, and wraps back to the first after
 * the last. Touching an object named "durdur" sets dur, which stops the movement for good.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class takip : MonoBehaviour
{
	public Transform spawnPoints;

	private UnityScript.Lang.Array waypoint = new UnityScript.Lang.Array();

	private float mesafe;

	private int sayac;

	public float hizii = 2.8f;

	private bool dur;

	public virtual void Start()
	{
		int index = 0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(spawnPoints);
		while (enumerator.MoveNext())
		{
			Transform point = (Transform)RuntimeServices.Coerce(enumerator.Current, typeof(Transform));
			waypoint[index] = point;
			UnityRuntimeServices.Update(enumerator, point);
			index++;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "durdur")
		{
			Debug.Log("dur !");
			transform.Translate(Vector3.forward / 90000000f);
			dur = true;
		}
	}

	public virtual void Update()
	{
		if (!dur)
		{
			Transform target = (Transform)RuntimeServices.Coerce(waypoint[sayac], typeof(Transform));
			mesafe = Vector3.Distance(this.transform.position, target.position);
			Vector3 direction = target.position - this.transform.position;
			Quaternion targetRotation = Quaternion.LookRotation(direction);
			// A Slerp factor of 0.05 closes 5% of the remaining angle each frame, so the turn is
			// gradual and depends on frame rate.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, 0.05f);
			// Each frame moves a fixed 1/hizii units along local forward; the default of 2.8 gives
			// about 0.357 units per frame.
			this.transform.Translate(Vector3.forward / hizii);
			if (mesafe <= 8f)
			{
				sayac++;
			}
			if (sayac >= waypoint.length)
			{
				sayac = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
