// Stand-in for the standard chase-camera script: only the height and distance that
// k_CameraControlyeni sets. It does not move a camera.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float distance;
	public float height;
}
