/*
 * Scrolls a widget that is larger than the clipping panel holding it, looping over and over. Awake
 * looks up a parent UIPanel and starts a check that repeats every moveDuration, but only if the
 * panel clips. Check compares the widget's scaled size with the clip size. If it overflows, Check
 * stops repeating and hands over to a cycle: StartScroll plays a tween, StopScroll removes it, and
 * after waitDuration StartScroll runs again. Each pass starts from the position cached in Awake.
 */
using System.Security.AccessControl;
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class Scrollable : MonoBehaviour
{
    public float moveDuration = 1;

    public float waitDuration = 2;

    public bool vertical = true;

    UIWidget wideget;
    UIPanel panel;
    bool isValid = false;

    bool isScroll = false;

    Vector3 cachedPosition;

    void Awake()
    {
        wideget = GetComponent<UIWidget>();
        panel = Utils.findParent<UIPanel>(transform,5);

        // A clipRange of zero means the panel does not clip, so nothing is scheduled.
        if (wideget != null && panel != null && panel.clipRange != Vector4.zero)
        {
            isValid = true;
            cachedPosition = wideget.transform.localPosition;

            InvokeRepeating("Check", moveDuration, moveDuration);
        }
    }

    void Check()
    {
        Vector2 size = wideget.relativeSize;

        if (vertical)
        {
            // clipRange.w is the clip height and .z the clip width. The widget's size is scaled by
            // its local scale before the comparison.
            if (size.y * wideget.cachedTransform.localScale.y > panel.clipRange.w)
            {
                isScroll = true;
            }
            else
            {
                isScroll = false;
            }
        }
        else
        {
            if (size.x * wideget.cachedTransform.localScale.x > panel.clipRange.z)
            {
                isScroll = true;
            }
            else
            {
                isScroll = false;
            }
        }

        if (isScroll)
        {
            // After overflow is found, Check never runs again; only the scroll cycle continues.
            CancelInvoke("Check");
            StartScroll();
        }
        else
        {
            wideget.transform.localPosition = cachedPosition;
            StopScroll();
            // StopScroll schedules StartScroll, so this cancel is what keeps a widget that fits
            // from scrolling.
            CancelInvoke("StartScroll");
        }
    }

    void StartScroll()
    {
        TweenPosition tween = wideget.GetComponent<TweenPosition>();
        if (tween != null)
        {
            TweenPosition.DestroyImmediate(tween);
        }
        // Any earlier tween is replaced, so only one TweenPosition drives the widget at a time.
        tween = wideget.gameObject.AddComponent<TweenPosition>();

        Vector3 from = cachedPosition;
        Vector3 to = from;
        if (vertical)
        {
            // Moves by the overflow plus 20. For example, a 300-high widget at scale 1 in a
            // 200-high clip moves up 120.
            float offsetY = wideget.relativeSize.y * wideget.cachedTransform.localScale.y - panel.clipRange.w + 20;
            to.y += offsetY;
        }
        else
        {
            float offsetX = wideget.relativeSize.x * wideget.cachedTransform.localScale.x - panel.clipRange.z + 20;
            to.x -= offsetX;
        }

        tween.from = from;
        tween.to = to;
        tween.duration = wideget.relativeSize.y * moveDuration;
        tween.eventReceiver = gameObject;
        // When the tween finishes, StopScroll removes it and queues the next pass after
        // waitDuration.
        tween.callWhenFinished = "StopScroll";
        tween.Play(true);
    }

    void StopScroll()
    {
        TweenPosition tween = wideget.GetComponent<TweenPosition>();
        if (tween != null)
        {
            TweenPosition.DestroyImmediate(tween);
        }

        Invoke("StartScroll", waitDuration);
    }
}
