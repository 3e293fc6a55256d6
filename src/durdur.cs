/*
 * On a collision with an object whose collider is named "durdur", disables the takip component on
 * this same object.
 */
using UnityEngine;

[System.Serializable]
public class durdur : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "durdur")
		{
			((takip)gameObject.GetComponent(typeof(takip))).enabled = false;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
