/*
 * A button that loads the scene named in hangisi. It reacts to a touch that begins over its
 * GUITexture on Android or iPhone, and to a left mouse press over it elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class k_digersayfa : MonoBehaviour
{
	public int levelToLoad;
	private k_GameManager gameManagerScript;
	private GUITexture levelStars;
	public string hangisi;
	public bool nivelDesbloqueado;
		
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach (Touch touch in Input.touches)
			{
				if (GetComponent<GUITexture>().HitTest(touch.position))
				{
					// Began fires once per touch, so holding a finger down does not trigger
					// repeated loads.
					if (touch.phase == TouchPhase.Began)
					{
						Application.LoadLevel(hangisi);
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
				{
					Application.LoadLevel(hangisi);
			    }
			}
		}
	}
}
