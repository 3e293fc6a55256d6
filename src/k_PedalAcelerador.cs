/*
 * An accelerator pedal polled each frame. forward is 1 while a touch is over the GUITexture, while
 * the left mouse button is held over it, or while W is held; otherwise it is 0. While pressed, the
 * alpha drops from 0.42 to 0.35 as visual feedback.
 */
using System;
using UnityEngine;

[Serializable]
public class k_PedalAcelerador : MonoBehaviour
{
	public int forward;
		
	public virtual void Update()
	{
		// The value is reset every frame, so forward reflects only this frame's input, and no
		// press means 0 with the idle alpha.
		forward = 0;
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
					forward = 1;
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
					forward = 1;
				}
			}
			// The W key does not need the cursor over the pedal and is checked only on non-mobile
			// platforms.
			if (Input.GetKey(KeyCode.W))
			{
				Color newColor = GetComponent<GUITexture>().color;
				newColor.a = 0.35f;
				GetComponent<GUITexture>().color = newColor;
				forward = 1;
			}
		}
	}
}
