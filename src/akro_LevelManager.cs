/*
 * Start clears a static game-over flag; GameOver sets it and logs the message.
 */
using UnityEngine;

[System.Serializable]
public class akro_LevelManager : MonoBehaviour
{
	public static bool gameEnded;

	public virtual void Start()
	{
		gameEnded = false;
	}

	public virtual void GameOver(string message)
	{
		gameEnded = true;
		Debug.Log(message);
	}
}
