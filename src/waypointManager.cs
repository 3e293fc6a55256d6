using UnityEngine;

[System.Serializable]
public class waypointManager : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		// Includes this object's own Transform, so the manager's position is drawn too.
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		int num = 0;
		Component[] array = componentsInChildren;
		int length = array.Length;
		while (num < length)
		{
			// Two concentric spheres, radius 1 and 0.5, mark each waypoint.
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(((Transform)array[num]).position, 1f);
			Gizmos.color = Color.red;
			Gizmos.DrawSphere(((Transform)array[num]).position, 0.5f);
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
