/*
 * Drives the second stage of one coin's animation and relays its end to a receiver.
 * beginNextAnimation, sent when the first tween finishes, waits waitDuration. It then replaces any
 * position and scale tweens with new ones that move the coin to positionTo and shrink it almost to
 * nothing, both after the same random delay. When the move ends, EndAnimation sends
 * callWhenFinished to eventReceiver.
 */
using UnityEngine;

public class MoneyAnimationNext : MonoBehaviour
{

    public GameObject eventReceiver;
    public string callWhenFinished = string.Empty;

    public UITweener.Method positionMethod;

    public Vector3 positionTo = Vector3.zero;

    public float duration = 1f;
    public float positionDelay = 1f;
    public float waitDuration = 0.4f;

    void beginNextAnimation()
    {
        Invoke("beginNextAnimationHelper", this.waitDuration);
    }

    void beginNextAnimationHelper()
    {
        // The random delay is in [0, positionDelay), so coins set off one after another rather
        // than all at once.
        float delay = UnityEngine.Random.value * this.positionDelay;
        TweenPosition tp = this.GetComponent<TweenPosition>();
        if (tp != null)
        {
            // The old tween is destroyed at once rather than at the end of the frame. This keeps
            // it from fighting the new tween over the same transform.
            DestroyImmediate(tp);
        }
        tp = this.gameObject.AddComponent<TweenPosition>();
        tp.from = this.transform.localPosition;
        tp.to = this.positionTo;
        tp.method = this.positionMethod;
        tp.duration = this.duration;
        tp.delay = delay;
        // The finish hook is wired only when there is a receiver and a message name. Otherwise the
        // coin moves and shrinks but reports nothing.
        if (this.eventReceiver != null && !string.IsNullOrEmpty(this.callWhenFinished))
        {
            tp.eventReceiver = this.gameObject;
            tp.callWhenFinished = "EndAnimation";
        }

        TweenScale ts = this.GetComponent<TweenScale>();
        if (ts != null)
        {
            DestroyImmediate(ts);
        }
        ts = this.gameObject.AddComponent<TweenScale>();
        ts.from = this.transform.localScale;
        // Shrinks x and y to 0.01 rather than 0 and keeps z at 1.
        ts.to = new Vector3(0.01f, 0.01f, 1);
        ts.duration = this.duration;
        ts.delay = delay;
    }

    void EndAnimation()
    {
        this.eventReceiver.SendMessage(this.callWhenFinished, SendMessageOptions.DontRequireReceiver);
    }

}
