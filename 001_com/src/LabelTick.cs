/*
 * Rolls a UILabel through a sequence of strings like a counter. Setting Texts first scales the
 * label up (tween group 0). When that tween finishes, the label moves into a temporary clipping
 * panel with a second label one line below, and both scroll upward (group 1), taking the next
 * string each time a scroll step reports back. After the last string the label returns to its
 * parent and scales back down (group 2). When no group 3 exists, the base class calls OnRevert,
 * which frees the component for any queued Texts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 数字滚动
/// </summary>
public class LabelTick : iTweenGroup
{
    private const string FUNCTION_NAME = "OnNext";

    public UILabel label;

    public UITweener.Method tp_method;
    public float tp_delay;
    public float tp_duration = 0.2f;
    public Vector3 tp_from = Vector3.zero;
    public Vector3 tp_to = Vector3.zero;
    public UIDrawCall.Clipping clipType = UIDrawCall.Clipping.SoftClip;
    /// <summary>
    /// Left at zero, StartTick sizes the clip area from the label instead.
    /// </summary>
    public Vector4 clipRang = Vector4.zero;

    /// <summary>
    /// Settings for the grow-and-shrink scale; if both from and to are zero, they are replaced by
    /// the label's current scale and 1.5 times it.
    /// </summary>
    public UITweener.Method ts_method;
    public float ts_delay;
    public float ts_duration = 0.2f;
    public Vector3 ts_from = Vector3.zero;
    public Vector3 ts_to = Vector3.zero;

	private Transform mParent;
    private Vector3 mPosition;

    private UIPanel panelClip;
    private UILabel labelNext;

    private int index;
    private string[] texts;
    /// <summary>
    /// 0 until the scale-up finishes, 1 while scrolling, 2 during the scale-down.
    /// </summary>
    private int state = 0;
    private bool isPlaying;
    /// <summary>
    /// Texts assigned while a roll is playing, replayed in order by OnRevert.
    /// </summary>
    private List<string[]> cachedTexts;

    public string[] Texts
    {
        set
        {
            // A running roll is never interrupted; new values wait in the queue.
            if (isPlaying)
            {
                if (cachedTexts == null)
                {
                    cachedTexts = new List<string[]>();
                }
                cachedTexts.Add(value);
            }
            else
            {
                texts = value;
                index = 0;

                setup();
            }
        }
    }

    public string Text
    {
        get
        {
            // The string at the current index, used for both the scrolling label and the final
            // text.
            return texts[index];
        }
    }

    private void setup()
    {
        state = 0;
        isPlaying = true;

        addTweenScale();

        OnStart();
    }

    /// <summary>
    /// Reached as the finish message of each group. Put must run before base.OnNext, because the
    /// base advances groupIndex and starts only entries already listed under the new id.
    /// </summary>
    protected override void OnNext()
    {
        if (state == 0)
        {
            StartTick();
        }
        else if (state == 1)
        {
            state = 2;

            Put(2, label.gameObject,
                ITDirection.Backward, ITClass.Scale, UITweener.Style.Once,
                UITweener.Method.Linear, ts_delay, ts_duration,
                ts_from, ts_to
                );
        }

        base.OnNext();
    }

    protected override void OnRevert()
    {
        // Removes the label's scale tween before the base class clears every target's tweeners.
        removeTweenScale();

        base.OnRevert();

        // isPlaying is cleared first so that the Texts assignment below starts the queued sequence
        // at once instead of queuing it again.
        isPlaying = false;
        if (cachedTexts != null && cachedTexts.Count > 0)
        {
            string[] data = cachedTexts[0];
            cachedTexts.RemoveAt(0);
            Texts = data;
        }
    }

	private void addTweenScale()
	{
        if (label == null)
        {
            return;
        }

		if (ts_from == Vector3.zero && ts_to == Vector3.zero)
		{
			ts_from = label.cachedTransform.localScale;
			ts_to = label.cachedTransform.localScale * 1.5f;
		}
		
		// Function name is null and callback is on, so this tween's finish sends OnNext to this
		// object.
		Put(0, label.gameObject,
			ITDirection.Forward, ITClass.Scale, UITweener.Style.Once,
			UITweener.Method.Linear, ts_delay, ts_duration, 
			ts_from, ts_to
			);
	}

    private void removeTweenScale()
    {
        TweenScale ts = label.gameObject.GetComponent<TweenScale>();
        if (ts != null)
        {
            DestroyImmediate(ts);
        }
    }
	
	private void StartTick()
	{
        if (label != null)
        {
            // The original parent and position are saved so EndTick can restore them.
            mParent = label.transform.parent;
            mPosition = label.transform.localPosition;

            GameObject go = new GameObject("Panel - Clip");
            go.layer = label.gameObject.layer;
            go.transform.parent = mParent;
            go.transform.localPosition = label.cachedTransform.localPosition;
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = label.transform.localRotation;
            panelClip = go.AddComponent<UIPanel>();
            panelClip.clipping = clipType;
            if (clipRang == Vector4.zero)
            {
                // Width is the label's x scale times its character count, and height is its y
                // scale; a label scaled (20, 24) showing "123" gets (0, 0, 60, 24).
                panelClip.clipRange = new Vector4(0, 0, label.cachedTransform.localScale.x * label.text.Length, label.cachedTransform.localScale.y);
            }
            else
            {
                panelClip.clipRange = clipRang;
            }

            label.transform.parent = go.transform;
            label.transform.localPosition = Vector3.zero;

            GameObject goNext = new GameObject("Label - temp");
            goNext.layer = label.gameObject.layer;
            goNext.transform.parent = go.transform;
            goNext.transform.localScale = label.transform.localScale;
            // One label height below, so it scrolls into view as the label moves out of the top.
            goNext.transform.localPosition = new Vector3(0, -label.cachedTransform.localScale.y, 0);
            goNext.transform.localRotation = label.transform.localRotation;
            labelNext = goNext.AddComponent<UILabel>();
            labelNext.font = label.font;
            labelNext.lineWidth = label.lineWidth;
            labelNext.pivot = label.pivot;
            labelNext.color = label.color;
            labelNext.effectStyle = label.effectStyle;
            labelNext.effectColor = label.effectColor;
            labelNext.effectDistance = label.effectDistance;
            labelNext.text = Text;

            // Sends CheckParent to this object and its children; no receiver is required.
            BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);

            Utils.SetActive(label.gameObject, false);
            Utils.SetActive(label.gameObject, true);

            state = 1;

            // With several strings the scroll tweens loop; a single string scrolls once.
            if (texts.Length > 1)
            {
                // Only the label's tween reports back, naming OnNextPositionAnimation; the
                // labelNext tween passes callback false, so one scroll step yields one callback.
                Put(1, label.gameObject,
                ITDirection.Forward, ITClass.Position, UITweener.Style.Loop,
                UITweener.Method.Linear, tp_delay, tp_duration,
                new Vector3(0, 0, 0),
                new Vector3(0, label.cachedTransform.localScale.y, 0),
                "OnNextPositionAnimation", true
                );

                Put(1, labelNext.gameObject,
                ITDirection.Forward, ITClass.Position, UITweener.Style.Loop,
                UITweener.Method.Linear, tp_delay, tp_duration,
                new Vector3(0, -label.cachedTransform.localScale.y, 0),
                new Vector3(0, 0, 0),
                null, false
                );
            }
            else
            {
                Put(1, label.gameObject,
                ITDirection.Forward, ITClass.Position, UITweener.Style.Once,
                UITweener.Method.Linear, tp_delay, tp_duration,
                new Vector3(0, 0, 0),
                new Vector3(0, label.cachedTransform.localScale.y, 0),
                "OnNextPositionAnimation", true
                );

                Put(1, labelNext.gameObject,
                ITDirection.Forward, ITClass.Position, UITweener.Style.Once,
                UITweener.Method.Linear, tp_delay, tp_duration,
                new Vector3(0, -label.cachedTransform.localScale.y, 0),
                new Vector3(0, 0, 0),
                null, false
                );
            }
        }
	}
	
	private void OnNextPositionAnimation()
	{
		// With texts {"1","2","3"} and index 0, the label gets "1", index becomes 1 and labelNext
		// shows "2"; once index reaches 2 the roll ends.
		if (index < texts.Length - 1)
		{
			label.text = Text;
			index++;
			labelNext.text = Text;
		}
		else
		{
			// EndTick puts the label back, then OnNext (still in state 1) adds and starts the
			// scale-down.
			EndTick();
            OnNext();
		}
		
	}
	
	private void EndTick()
	{
        // Shows the final string before the clip panel, with labelNext inside it, is destroyed.
        label.text = Text;
		
		label.transform.parent = mParent;
		Utils.SetActive(panelClip.gameObject, false);
		Destroy(panelClip.gameObject);
		label.ParentHasChanged();
		TweenPosition tp = label.gameObject.GetComponent<TweenPosition>();
		// The position tween is removed before the saved position is written back.
		DestroyImmediate(tp);
		label.gameObject.transform.localPosition = mPosition;
	}
	
}
