/*
 * Waits one second and then loads the "Sync" scene.
 */
using UnityEngine;

public class SplashView : MonoBehaviour
{

    void Start()
    {
        this.Invoke("nextScene", 1.0f);
    }

    void nextScene()
    {

        Application.LoadLevel("Sync");

    }
}
