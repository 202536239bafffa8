/*
 * In Awake, sets the camera's orthographic size to the smaller of the screen's aspect ratio
 * measured against a 1.6 width/height reference and against its inverse.
 */
using UnityEngine;

public class CameraResize : MonoBehaviour
{
    public Camera mCamera;

    void Awake()
    {
        int ScreenWidth = Screen.width;
        int ScreenHeight = Screen.height;

        float ScreenRate = (float)ScreenWidth / (float)ScreenHeight;
        float Rate = (float)1.6;

        float ScreenRateY = (float)ScreenHeight / (float)ScreenWidth;
        float RateY = 0.625f;

        float Resize = Rate / ScreenRate;
        float ResizeY = RateY / ScreenRateY;

        // At 1920x1080, Resize = 1.6/1.778 = 0.9 and ResizeY = 0.625/0.5625 = 1.11, so the size is
        // 0.9. The result never exceeds 1.
        float Result = Resize > ResizeY ? ResizeY : Resize;

        if (mCamera)
        {
            mCamera.orthographicSize = Result;
        }
    }

}
