/*
 * Ends the level through levelManager when this object collides with an object named Terrain.
 */
using UnityEngine;

[System.Serializable]
public class k_yeredustu : MonoBehaviour
{
    public AudioClip CrashSound;
    public akro_LevelManager levelManager;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Contacts made after the static gameEnded flag is set are ignored.
        if (collision.collider.name == "Terrain" && akro_LevelManager.gameEnded == false)
        {
            // Any dil value other than eng picks the second message.
            if (PlayerPrefs.GetString("dil") == "eng")
                levelManager.GameOver("Oh no, you have crashed !!");
            else
                levelManager.GameOver("Yuk Kamyondan Dustu !!");
        }
    }

    public virtual void Main()
    {
    }
}
