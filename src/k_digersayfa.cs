using System;
using Boo.Lang.Runtime;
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
			int i = 0;
			var Touchs = Input.touches;
			for (int uubound = Touchs.Length; i < uubound; i++)
			{
				var Touch = Touchs[i];
				if (((GUIElement) GetComponent<GUITexture>()).HitTest(Touch.position))
				{
					// Only touch began triggers the load, so a held finger does not repeat it.
					if (Touch.phase == TouchPhase.Began)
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
				if (((GUIElement) GetComponent<GUITexture>()).HitTest(Input.mousePosition))
				{
					Application.LoadLevel(hangisi);
			    }
			}
		}
	}
}
