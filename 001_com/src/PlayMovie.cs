/*
 * Startup scene that plays m1-3.mp4 full screen, cancelable by input, and then loads the Sync
 * level asynchronously. hasPlayed is overwritten with false, so the movie branch runs on every
 * start, while the pmed preference is still set to 1 first.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour
{

    private readonly string NEXT_LEVEL_NAME = "Sync";
    private readonly string PLAYED_FLAG = "pmed";
    // Use this for initialization
    void Start()
    {
        bool hasPlayed = PlayerPrefs.GetInt(PLAYED_FLAG, 0) > 0;
        hasPlayed = false;
        if (hasPlayed)
        {
            Application.LoadLevel(NEXT_LEVEL_NAME);
        }
        else
        {
            //先设置
            PlayerPrefs.SetInt(PLAYED_FLAG, 1);
            //播放视频
            Handheld.PlayFullScreenMovie("m1-3.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
            //播放完加载
            Application.LoadLevelAsync(NEXT_LEVEL_NAME);
        }
    }
}
