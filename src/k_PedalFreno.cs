/*
 * A brake pedal polled each frame. brake is 1 while a touch is over the GUITexture, while the left
 * mouse button is held over it, or while S is held; otherwise it is 0. While pressed, the alpha
 * drops from 0.42 to 0.35.
 */
using System;
using UnityEngine;

[Serializable]
public class k_PedalFreno : MonoBehaviour
{
	public int brake;
	
	public virtual void Update()
	{
		// The value is cleared each frame, so brake holds only this frame's input and the idle
		// alpha comes back as soon as input stops.
		brake = 0;
		Color actualColor = GetComponent<GUITexture>().color;
		actualColor.a = 0.42f;
		GetComponent<GUITexture>().color = actualColor;
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach (Touch touch in Input.touches)
			{
				if (GetComponent<GUITexture>().HitTest(touch.position))
				{
					Color newColor = GetComponent<GUITexture>().color;
					newColor.a = 0.35f;
					GetComponent<GUITexture>().color = newColor;
					brake = 1;
				}
			}
		}
		else
		{
			if (Input.GetMouseButton(0))
			{
				if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
				{
					Color newColor = GetComponent<GUITexture>().color;
					newColor.a = 0.35f;
					GetComponent<GUITexture>().color = newColor;
					brake = 1;
				}
			}
			// The S key works without hovering the pedal, but only off Android and iPhone.
			if (Input.GetKey(KeyCode.S))
			{
				Color newColor = GetComponent<GUITexture>().color;
				newColor.a = 0.35f;
				GetComponent<GUITexture>().color = newColor;
				brake = 1;
			}
		}
	}
}
