/*
 * Removes the object's alpha, colour, scale, position and rotation tweens with DestroyImmediate,
 * then removes this component itself, all within the one call.
 */
using UnityEngine;

public class DestroyTween : MonoBehaviour
{
    /// <summary>
    /// Delete all tween components, then this component.
    /// </summary>

    void EndTweenThenDestroy()
    {
        // GetComponent returns only the first component of each type, so extra tweens of the same
        // type remain.
        TweenAlpha tweenAlpah = gameObject.GetComponent<TweenAlpha>();
        if (tweenAlpah)
        {
            GameObject.DestroyImmediate(tweenAlpah);
        }

        TweenColor tweenColor = gameObject.GetComponent<TweenColor>();
        if (tweenColor)
        {
            GameObject.DestroyImmediate(tweenColor);
        }

        TweenScale tweenScale = gameObject.GetComponent<TweenScale>();
        if (tweenScale)
        {
            GameObject.DestroyImmediate(tweenScale);
        }

        TweenPosition tweenPosition = gameObject.GetComponent<TweenPosition>();
        if (tweenPosition)
        {
            GameObject.DestroyImmediate(tweenPosition);
        }
        TweenRotation tweenRotation = gameObject.GetComponent<TweenRotation>();
        if (tweenRotation)
        {
            GameObject.DestroyImmediate(tweenRotation);
        }

        // Removed last; after this call the component must not be used.
        GameObject.DestroyImmediate(this);

    }
}
