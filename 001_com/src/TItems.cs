/*
 * Base for full-screen tween effects. A subclass's Init fills the items array, pairing each sprite
 * with a TweenScale, and Play runs every item's tween in one direction. Only one item per pass
 * carries the finish callback. The default callback names point at the wait-then-play-opposite
 * methods, so with defaults the effect goes forward and back with waitTime seconds between passes.
 * Screen is recomputed in Awake, before the lazy Init that the first Play triggers. The value
 * helpers expect items already ordered by SortItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class TItems : MonoBehaviour
{
    public bool isStepBy; 
    public GameObject prefab;
    /// <summary>
    /// Filled by the subclass's Init and null until the first Play, which calls Init.
    /// </summary>
    protected Item[] items;
    public GameObject eventReceiver;
    /// <summary>
    /// UICamera.
    /// </summary>
    public Camera uiCamera;
    private UIRoot mRoot;

    /// <summary>
    /// Overwritten in Awake with the UI camera size in UI-root units, so the default lasts only
    /// until then.
    /// </summary>
    public Vector2 Screen = new Vector2(1280, 800);
    public int xSize = 5;
    public int ySize = 4;
    public bool forward = true;
    public float speed = 0.3f;
    /// <summary>
    /// Seconds that the wait-then-play methods delay before reversing.
    /// </summary>
    public float waitTime = 2;

    /// <summary>
    /// Names of the methods the tween calls when it finishes. With these defaults each pass
    /// schedules the opposite pass.
    /// </summary>
    public string backwardFunctionName = "PlayBackwardWaitSecond"; 
    public string forwardFunctionName = "PlayForwardWaitSecond"; 

    /// <summary>
    /// Index and Value are not set in this class; Value is what sorting and the value helpers read.
    /// </summary>
    protected class Item
    {
        public int Index { get; set; } 
        public int Value { get; set; } 
        public UISprite sprite;
        public TweenScale scale;
    }

    protected abstract void Init();

    void Awake()
    {
        if (uiCamera == null)
            uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);

        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);

        Rect uiCameraRect = new Rect();
        if (uiCamera != null)
            uiCameraRect = uiCamera.pixelRect;

        float screenW = uiCameraRect.width;
        float screenH = uiCameraRect.height;
        // Pixels are converted to UI-root units only when the root adjusts pixel size. For
        // example, 1920x1200 pixels with activeHeight 800 gives a scale of 0.667 and a Screen of
        // 1280x800. The screenH > 1 check keeps an empty camera rect from being divided by.
        float pixelSize = (mRoot != null) ? mRoot.pixelSizeAdjustment : 1f;

        if (pixelSize != 1f && screenH > 1f)
        {
            float scale = mRoot.activeHeight / screenH;
            screenW *= scale;
            screenH *= scale;
        }

        Screen = new Vector2(screenW, screenH);
    } 

    public virtual void PlayForward()
    {
        Play(true);
    }

    public virtual void PlayBackward()
    {
        Play(false);
    } 

    public virtual void Play(bool forward)
    {
        if (items == null)
        {
            Init();
        }
        // A forward pass registers the backward-wait callback and a backward pass the forward-wait
        // one, which makes the default loop alternate direction.
        string functionName = forward ? backwardFunctionName : forwardFunctionName;

        for (int i = 0, n = items.Length; i < n; i++)
        {
            // Only item 0 gets the callback, so the finish handler fires once per pass rather than
            // once per item.
            Play(forward, i, i == 0 ? functionName : null);
        }
    }

    public virtual void Play(bool forward, int index, string functionName)
    {
        items[index].scale.Play(forward);

        if (!string.IsNullOrEmpty(functionName))
        {
            // Falls back to this object and stores it in the field, so later calls reuse it.
            if (eventReceiver == null)
            {
                eventReceiver = gameObject;
            }
            items[index].scale.eventReceiver = eventReceiver;
            items[index].scale.callWhenFinished = functionName;
        }
    }

    /// <summary>
    /// Unlike the overload above, this one passes a null receiver through as given.
    /// </summary>
    public virtual void Play(bool forward, int index, GameObject eventReceiver, string functionName)
    {
        items[index].scale.Play(forward);

        if (!string.IsNullOrEmpty(functionName))
        {
            items[index].scale.eventReceiver = eventReceiver;
            items[index].scale.callWhenFinished = functionName;
        }
    }

    protected virtual void PlayByValue(bool forward, int value, string functionName)
    {
        // Every item with the matching value plays, but only the first match receives the
        // callback, and it is sent to this object.
        bool isFirst = true;
        foreach (Item item in items)
        {
            if (item.Value == value)
            {
                item.scale.Play(forward);
                if (isFirst && !string.IsNullOrEmpty(functionName))
                {
                    isFirst = false;
                    item.scale.eventReceiver = gameObject;
                    item.scale.callWhenFinished = functionName;
                }
            }
        }
    }

    /// <summary>
    /// Reached by name from the tween's finish callback. Invoke by method name delays the opposite
    /// pass by waitTime.
    /// </summary>
    protected virtual void PlayBackwardWaitSecond()
    {
        this.Invoke("PlayBackward", this.waitTime);
    }

    protected virtual void PlayForwardWaitSecond()
    {
        this.Invoke("PlayForward", this.waitTime);
    }

    protected void RemoveChildren(Transform mTran)
    {
        // Children are copied out first and then destroyed. Destroy is deferred to the end of the
        // frame, so old children stay in the hierarchy alongside any created right after this call
        // in the same frame.
        int n = mTran.GetChildCount();
        if (n > 0)
        {
            Transform[] chlds = new Transform[n];
            for (int i = 0; i < n; i++)
            {
                chlds[i] = mTran.GetChild(i);
            }
            for (int i = 0; i < n; i++)
            {
                Destroy(chlds[i].gameObject);
            }
            chlds = null;
        }
    }

    /// <summary>
    /// Orders items by Value ascending; getNextValue, getPrevValue, isFirstValue and isLastValue
    /// rely on this order.
    /// </summary>
    protected void SortItem()
    {
        List<Item> list = new List<Item>();
        foreach (Item item in items)
        {
            list.Add(item);
        }
        list.Sort(SortByValue);
        items = list.ToArray();
    }

    private int SortByIndex(Item a, Item b)
    {
        if (a.Index == b.Index)
        {
            return 0;
        }
        else if (a.Index > b.Index)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    private int SortByValue(Item a, Item b)
    {
        if (a.Value == b.Value)
        {
            return 0;
        }
        else if (a.Value > b.Value)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Returns the smallest value above the given one and wraps to the first. With values 2, 5 and
    /// 9, next of 5 is 9 and next of 9 is 2. At least one item is required.
    /// </summary>
    protected int getNextValue(int value)
    {
        int n = items.Length;
        for (int i = 0; i < n; i++)
        {
            if (items[i].Value > value)
            {
                return items[i].Value;
            }
        }
        return items[0].Value;
    }

    /// <summary>
    /// Mirror of getNextValue: with values 2, 5 and 9, previous of 5 is 2 and previous of 2 wraps
    /// to 9.
    /// </summary>
    protected int getPrevValue(int value)
    {
        int n = items.Length;
        for (int i = n - 1; i >= 0; i--)
        {
            if (items[i].Value < value)
            {
                return items[i].Value;
            }
        }
        return items[n - 1].Value;
    }

    protected bool isFirstValue(int value)
    {
        return value == items[0].Value;
    }

    protected bool isLastValue(int value)
    {
        return value == items[items.Length - 1].Value;
    }
}
