/*
 * Rescales its transform so content designed for screenWidth x screenHeight keeps that aspect
 * ratio on the real screen. Awake works out a factor for each axis, and Start applies them only if
 * either factor differs from 1.
 */
using UnityEngine;

public class ScaleScript : MonoBehaviour
{
    public int screenWidth;
    public int screenHeight;

    private float scaleRateX = 1.0f;
    private float scaleRateY = 1.0f;

    void Awake()
    {
        int ScreenWidth = Screen.width;
        int ScreenHeight = Screen.height;
        float standScreenRate = (float)screenWidth / (float)screenHeight;
        float ScreenRate = (float)ScreenWidth / (float)ScreenHeight;

        // When the aspect ratios match, both factors stay 1 and Start does nothing.
        if (standScreenRate != ScreenRate)
        {
            float rateX = (float)screenWidth / (float)ScreenWidth;
            float rateY = (float)screenHeight / (float)ScreenHeight;
            float endRate = rateY;
            // Takes the smaller rate. For a 960x640 design on 1920x1080, rateX is 0.5 and rateY is
            // 0.593, so endRate is 0.5. That gives scaleRateX 960/960 = 1 and scaleRateY 640/540 =
            // 1.185.
            if (endRate > rateX)
            {
                endRate = rateX;
            }
            float newScreenX = ScreenWidth * endRate;
            float newScreenY = ScreenHeight * endRate;
            scaleRateX = screenWidth / newScreenX;
            scaleRateY = screenHeight / newScreenY;
        }
    }

    void Start()
    {
        if (scaleRateX != 1.0f || scaleRateY != 1.0f)
        {
            transform.localScale = new Vector3(scaleRateX, scaleRateY, 1.0f);
        }
    }
}
