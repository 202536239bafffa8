using UnityEngine;

public class ShadeBlockScript : MonoBehaviour
{
    private float time = 0;
    private float alpha = 1.0f;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        // Every 0.2 s the alpha drops 0.1, so it fades from black to clear in about 2 s and then
        // holds at 0.
        if (time >= 0.2f)
        {
            time = 0;

            alpha -= 0.1f;
            if (alpha <= 0.0f)
            {
                alpha = 0.0f;

            }
            // Reading renderer.material gives this object its own material copy.
            gameObject.renderer.material.color = new Color(0, 0, 0, alpha);
        }
    }
}
