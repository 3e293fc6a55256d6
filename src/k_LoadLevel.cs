/*
 * On start, loads the scene whose name is held in k_GameManager's static levelToLoad.
 */
using System;
using UnityEngine;

[Serializable]
public class k_LoadLevel : MonoBehaviour
{
	public string levelToLoad;
	
	public virtual void Start()
	{
		Application.LoadLevel(k_GameManager.levelToLoad);
	}
}
