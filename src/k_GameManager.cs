using UnityEngine;

// Carries the chosen level's scene name from the level menu to the loading scene.
[System.Serializable]
public class k_GameManager : MonoBehaviour
{
	public static string levelToLoad;
}
