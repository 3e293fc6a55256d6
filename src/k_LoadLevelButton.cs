/*
 * A level-select button that reads its unlock state and star count from PlayerPrefs on start. It
 * then chooses textures for its own GUITexture and for a child GUITexture that shows stars. A
 * touch that begins, or a left click, on an unlocked button stores "level_" plus the level number
 * in k_GameManager's static levelToLoad and opens the "loading" scene. k_LoadLevel reads that
 * static field on start. The name "level1" always counts as unlocked, whatever is saved.
 */
using System;
using UnityEngine;

[Serializable]
public class k_LoadLevelButton : MonoBehaviour
{
	public int levelToLoad;
	public string levelToLoad_name;
	public string levelToLoad_star;
	private k_GameManager gameManagerScript;
	private GUITexture levelStars;
	public bool nivelDesbloqueado;
	public string levelReached = "unlocked";
	public string star = "0";
		
	public virtual void Start()
	{
		// comprobar pantalla desbloqueada
		if (levelToLoad_name == "level1")
		{
			levelReached = "unlocked";
			star = PlayerPrefs.GetString(levelToLoad_star, "0");
		}
		else
		{
			// Missing keys default to "locked" and "0", so a level that was never saved stays
			// locked with no stars. Any saved value other than "unlocked" also counts as locked.
			levelReached = PlayerPrefs.GetString(levelToLoad_name, "locked");
			star = PlayerPrefs.GetString(levelToLoad_star, "0");
		}
		
		// asignar valor
		if (levelReached == "unlocked")
		{
			nivelDesbloqueado = true;
		}
		else
		{
			nivelDesbloqueado = false;
		}
		
		// GetComponentsInChildren includes this object's own GUITexture, so index 1 is taken as
		// the star display. Fewer than two GUITextures makes this index out of range.
		levelStars = gameObject.GetComponentsInChildren(typeof(GUITexture))[1] as GUITexture;
				
		if (nivelDesbloqueado)
		{
			// Resource names are built from the level number and the saved value, e.g. level 3
			// with star "2" loads "BotonLevel3" and "Stars_2".
			GetComponent<GUITexture>().texture = Resources.Load("BotonLevel" + levelToLoad) as Texture;
			levelStars.GetComponent<GUITexture>().texture = Resources.Load("Stars_" + star) as Texture;
		}
		else
		{
			GetComponent<GUITexture>().texture = Resources.Load("BotonLevelCandado") as Texture;
			levelStars.GetComponent<GUITexture>().texture = Resources.Load("Stars_0") as Texture;
		}
	}
	
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach (Touch touch in Input.touches)
			{
				if (GetComponent<GUITexture>().HitTest(touch.position))
				{
					if (touch.phase == TouchPhase.Began)
					{
						if (nivelDesbloqueado)
						{
							CargarNivel(levelToLoad.ToString());
						}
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
					if (nivelDesbloqueado)
					{
						CargarNivel(levelToLoad.ToString());
					}
			    }
			}
		}
	}
	
	public virtual void CargarNivel(string levelToLoad)
	{
		// E.g. level 4 becomes "level_4".
		string levelName = "level_" + levelToLoad;
		k_GameManager.levelToLoad = levelName;
		Application.LoadLevel("loading");
	}
}
