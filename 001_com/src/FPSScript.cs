/*
 * Shows in the label the average frames per second over each updateInterval, together with the
 * scene manager's seconds since the game started.
 */
using UnityEngine;

public class FPSScript : MonoBehaviour
{
    public UILabel label;
    private int frames = 0;
    private float accum = 0f;

    private float timeleft;
    public float updateInterval = 0.5f;

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate, scaled by timeScale. For example, a deltaTime of 0.02 at
        // timeScale 1 adds 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        // timeleft starts at 0, so the label is written on the first frame.
        if (timeleft <= 0.0)
        {
            label.text = "[ff0000]Fps:" + (accum / frames).ToString("f2") + "[-][ffff00]Sec:" + SceneManager.Instance.secondFromStartGame;

            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
