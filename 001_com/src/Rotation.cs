/*
 * Each click rotates the object by the Euler difference between _from and _to, spread evenly over
 * frames updates. The direction alternates from one click to the next.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{

    public GameObject gobj;

    public Vector3 _from;
    public Vector3 _to;

    Vector3 euler;
    Vector3 To;

    bool rating;

    bool isF2T = true;
    int fi;

    public int frames = 5;

    void OnClick()
    {
        OnRote();
    }

    void OnRote()
    {
        if (gobj == null)
        {
            gobj = gameObject;
        }

        // Clicks that arrive while a rotation is running are ignored.
        if (!rating)
        {
            if (isF2T)
            {
                // This is the step per frame. For example, _from zero, _to (0,90,0) and frames 5
                // turn the object 18 degrees each frame.
                euler = (_to - _from) / frames;
                To = _to;

            }
            else
            {
                euler = (_from - _to) / frames;
                To = _from;
            }
            fi = 0;
            rating = true;
        }
    }

    void Update()
    {
        if (rating)
        {
            if (fi < frames)
            {
                gobj.transform.Rotate(euler);
                fi++;
            }
            else
            {
                // The direction flips one Update after the last step.
                isF2T = !isF2T;
                rating = false;
            }
        }
    }
}
