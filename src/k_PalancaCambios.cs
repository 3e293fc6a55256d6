/*
 * Acts as a reverse/forward lever. Each touch that ends over gTexture, or each left mouse press
 * over it, flips palancaReversa and shows the texture that matches the new state. The public flag
 * is the lever's only output.
 */
using System;
using UnityEngine;

[Serializable]
public class k_PalancaCambios : MonoBehaviour
{
	public Texture2D texturaReverse;
	public GUITexture gTexture;
	public Texture2D texturaForward;
	public bool palancaReversa;
		
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach (Touch touch in Input.touches)
			{
				if (gTexture.HitTest(touch.position))
				{
					// Acting on Ended flips the lever once when the finger lifts. Two touches
					// ending over it in the same frame flip it twice.
					if (touch.phase == TouchPhase.Ended)
					{
						if (palancaReversa)
						{
							palancaReversa = false;
							gTexture.texture = texturaForward;
						}
						else
						{
							palancaReversa = true;
							gTexture.texture = texturaReverse;
						}
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (gTexture.HitTest(Input.mousePosition))
				{
					if (palancaReversa)
					{
						palancaReversa = false;
						gTexture.texture = texturaForward;
					}
					else
					{
						palancaReversa = true;
						gTexture.texture = texturaReverse;
					}
				}
			}
		}
	}
}
