/*
 * Shows the logo for duration seconds, then loads the login scene by its build index.
 */
using UnityEngine;
using com.think.account;

public class LogoView : MonoBehaviour
{
    public float duration = 3.0f;

    private void Start()
    {
        Invoke("nextScene", duration);
    }

    private void nextScene()
    {

        Application.LoadLevel((int)SceneController.SceneId.LOGIN_SCENE);
    }
}
