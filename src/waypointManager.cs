/*
 * In the editor, draws a green sphere of radius 1 and a red sphere of radius 0.5 at the position
 * of this object and each of its active descendants.
 */
using UnityEngine;

[System.Serializable]
public class waypointManager : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		foreach (Transform point in gameObject.GetComponentsInChildren(typeof(Transform)))
		{
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(point.position, 1f);
			Gizmos.color = Color.red;
			Gizmos.DrawSphere(point.position, 0.5f);
		}
	}

	public virtual void Main()
	{
	}
}
