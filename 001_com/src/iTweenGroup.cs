/*
 * Runs a list of NGUI tweens as numbered groups. OnStart starts every TweenStyle with groupId 0.
 * Each tween that keeps callback set sends OnNext, or its own function name, to eventReceiver when
 * it finishes; this advances groupIndex and starts the entries with the next id. When an id has no
 * entries, OnRevert destroys the tweeners on all targets and then either restarts (loop) or
 * reports to Receiver with functionName and this groupId. Subclasses override OnNext, OnRevert,
 * StartTween and StopTweenImmediate to add steps of their own.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class iTweenGroup : MonoBehaviour
{
    #region static attribute
    protected const string NextFunctionName = "OnNext"; 
    protected const string RevertFunctionName = "OnRevert";
    #endregion

    #region public variable
    /// <summary>
    /// Passed as the argument when OnRevert notifies Receiver, so iTweenSequence can tell which
    /// group finished.
    /// </summary>
    public int groupId;
    /// <summary>
    /// Notified when the last group ends; iTweenSequence sets it to itself.
    /// </summary>
    public GameObject Receiver;

    [Serializable]
    public enum ITDirection : byte
    {
        Forward = 1,
        Backward
    }

    [Serializable]
    public class TweenStyle
    {
        /// <summary>
        /// Step number inside this component; entries that share an id start together.
        /// </summary>
        public int groupId;
        public GameObject target;

        public ITDirection direction;
        public ITClass itClass;

        public UITweener.Style style;
        public UITweener.Method method;
        public float delay;
        public float duration;
        /// <summary>
        /// Scale, position and rotation (Euler angles) use all three parts; Alpha reads only x;
        /// Color reads x, y, z as red, green, blue.
        /// </summary>
        public Vector3 from;
        public Vector3 to;
        /// <summary>
        /// Finish message name; empty or null means OnNext.
        /// </summary>
        public string function;
        /// <summary>
        /// When false, the tween reports nothing, and the group advances only through its other
        /// entries.
        /// </summary>
        public bool callback;

        public string description;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("target=" + target);
            sb.Append(" style=" + style);
            sb.Append(" groupId=" + groupId);
            sb.Append(" method=" + method);
            sb.Append(" duration=" + duration);
            sb.Append(" delay=" + delay);
            sb.Append(" itClass=" + itClass);
            sb.Append(" direction=" + direction);
            return sb.ToString();
        }
    }

    [Serializable]
    public enum ITClass : byte
    {
        Scale = 1,
        Position,
        Alpha,
        Color,
        Rotation
    }

    public TweenStyle[] itStyles;
    /// <summary>
    /// At the end of the run, restarts from group 0 instead of notifying Receiver.
    /// </summary>
    public bool loop;

    /// <summary>
    /// Makes OnStart jump every target to its end value and notify Receiver without playing
    /// anything.
    /// </summary>
    public bool mStopImmediate;
    #endregion

    #region private variable
    /// <summary>
    /// Id of the group now playing; OnStart and OnRevert reset it to 0.
    /// </summary>
    private int groupIndex;
    #endregion

    #region public function
    /// <summary>
    /// Set by OnStart when entries exist; OnRevert treats the end of a run as finished only while
    /// this is true.
    /// </summary>
    public bool startGroup;

    /// <summary>
    /// Target of each tween's finish message; StartTween sets it to this GameObject on first use if
    /// it is empty.
    /// </summary>
    public GameObject eventReceiver;

    /// <summary>
    /// Message sent to Receiver at the end; iTweenSequence sets it to OnNext.
    /// </summary>
    public string functionName = NextFunctionName;

    /// <summary>
    /// Appends a placeholder entry: group 0, no target, a one-second linear forward scale.
    /// </summary>
    public void AddEmptyTween()
    {
        TweenStyle ts = new TweenStyle();

        #region init value
        ts.groupId = 0;
        ts.target = null;

        ts.direction = iTweenGroup.ITDirection.Forward;
        ts.itClass = iTweenGroup.ITClass.Scale;
        ts.style = UITweener.Style.Once;
        ts.method = UITweener.Method.Linear;

        ts.delay = 0;
        ts.duration = 1f;

        ts.from = Vector3.zero;
        ts.to = Vector3.zero;

        ts.function = null;
        ts.callback = true;
        #endregion

        addTweenStyle(ts);
    }

    /// <summary>
    /// Swaps the entry at index with its neighbour above or below; at either end of the array
    /// nothing moves.
    /// </summary>
    public void move(bool isUp, int index)
    {
        TweenStyle temp = itStyles[index];

        if (isUp)
        {
            if (index > 0)
            {
                itStyles[index] = itStyles[index - 1];
                itStyles[index - 1] = temp;
            }
        }
        else
        {
            if (index < itStyles.Length - 1)
            {
                itStyles[index] = itStyles[index + 1];
                itStyles[index + 1] = temp;
            }
        }
    }

    public void Put(int groupId,
        GameObject target,
        ITDirection direction,
        ITClass itClass,
        UITweener.Style style,
        UITweener.Method method,
        float delay,
        float duration,
        Vector3 from,
        Vector3 to
    )
    {
        // Same as the full overload with no function name and callback on, so the finish sends
        // OnNext.
        Put(groupId, target, direction, itClass, style, method, delay, duration, from, to, null, true);
    }

    public void Put(int groupId,
        GameObject target,
        ITDirection direction,
        ITClass itClass,
        UITweener.Style style,
        UITweener.Method method,
        float delay,
        float duration,
        Vector3 from,
        Vector3 to,
        string function,
        bool callback
    )
    {
        TweenStyle ts = new TweenStyle();
        ts.groupId = groupId;
        ts.target = target;

        ts.direction = direction;
        ts.itClass = itClass;
        ts.style = style;
        ts.method = method;

        ts.delay = delay;
        ts.duration = duration;

        ts.from = from;
        ts.to = to;

        ts.function = function;
        ts.callback = callback;

        addTweenStyle(ts);
    }

    /// <summary>
    /// Multiplies every duration and delay by rate: 0.5 halves them and 2 doubles them. Only tweens
    /// started afterwards are affected.
    /// </summary>
    public void Faster(float rate)
    {
        if (itStyles != null && itStyles.Length > 0)
        {
            int i = 0;
            for (int j = itStyles.Length; i < j; i++)
            {
                itStyles[i].duration *= rate;
                itStyles[i].delay *= rate;
            }
        }
    }

    public virtual void OnStart()
    {
        if (mStopImmediate)
        {
            StopImmediate();
            return;
        }

        if (itStyles != null && itStyles.Length > 0)
        {
            groupIndex = 0;

            int i = 0;
            for (int j = itStyles.Length; i < j; i++)
            {
                if (itStyles[i].groupId == groupIndex)
                {
                    StartTween(i);
                }
            }

            startGroup = true;
        }
    }

    /// <summary>
    /// With isClear, tweeners on this object are removed with Destroy, which takes effect at frame
    /// end, and those on each target are removed at once with DestroyImmediate.
    /// </summary>
    public virtual void OnStop(bool isClear)
    {
        startGroup = false;

        if (isClear)
        {
            UITweener[] tweeners = gameObject.GetComponents<UITweener>();
            if (tweeners != null)
            {
                foreach (UITweener tweener in tweeners)
                {
                    Destroy(tweener);
                }
            }

            if (itStyles != null)
            {
                foreach (TweenStyle ts in itStyles)
                {
                    if (ts.target != null)
                    {
                        foreach (UITweener tweener in ts.target.GetComponents<UITweener>())
                        {
                            DestroyImmediate(tweener);
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region private function
    /// <summary>
    /// Each message advances groupIndex by one, so a group in which several entries keep callback
    /// advances once per finished entry.
    /// </summary>
    protected virtual void OnNext()
    {
        groupIndex++;

        bool hasNext = false;

        if (itStyles != null)
        {
            int i = 0;
            for (int j = itStyles.Length; i < j; i++)
            {
                if (itStyles[i].groupId == groupIndex)
                {
                    hasNext = true;
                    StartTween(i);
                }
            }
        }

        // No entry carries the new id, so the run has ended.
        if (!hasNext)
        {
            OnRevert();
        }
    }

    /// <summary>
    /// Replaces any tweener of the same kind on the target with a new one, so restarting an entry
    /// never stacks tweens.
    /// </summary>
    protected virtual void StartTween(int index)
    {
        UITweener tweener = null;

        TweenStyle ts = itStyles[index];
        if (ts.target == null)
        {
        	return;	
        }

        switch (ts.itClass)
        {
            case ITClass.Scale:
                TweenScale tweenScale = ts.target.GetComponent<TweenScale>();
                if (tweenScale)
                {
                    DestroyImmediate(tweenScale);
                }
                tweenScale = ts.target.AddComponent<TweenScale>();
                // Both vectors at zero means grow from the current scale to 1.5 times it. The
                // computed values are stored back into the entry, so later runs reuse them.
                if (ts.from == Vector3.zero && ts.to == Vector3.zero)
                {
                    ts.from = ts.target.transform.localScale;
                    ts.to = ts.from * 1.5f;
                }
                tweenScale.from = ts.from;
                tweenScale.to = ts.to;

                tweener = tweenScale as UITweener;
                break;
            case ITClass.Position:
                TweenPosition tweenPosition = ts.target.GetComponent<TweenPosition>();
                if (tweenPosition)
                {
                	tweenPosition.enabled = false;

                    DestroyImmediate(tweenPosition);
                }
                tweenPosition = ts.target.AddComponent<TweenPosition>();
                tweenPosition.from = ts.from;
                tweenPosition.to = ts.to;

                tweener = tweenPosition as UITweener;
                break;
            case ITClass.Alpha:
                TweenAlpha tweenAlpha = ts.target.GetComponent<TweenAlpha>();
                if (tweenAlpha)
                {
                    DestroyImmediate(tweenAlpha);
                }
                tweenAlpha = ts.target.AddComponent<TweenAlpha>();
                tweenAlpha.from = ts.from.x;
                tweenAlpha.to = ts.to.x;

                tweener = tweenAlpha as UITweener;
                break;
            case ITClass.Color:
                TweenColor tweenColor = ts.target.GetComponent<TweenColor>();
                if (tweenColor)
                {
                    DestroyImmediate(tweenColor);
                }
                tweenColor = ts.target.AddComponent<TweenColor>();
                // Color(r, g, b) sets alpha to 1.
                tweenColor.from = new Color(ts.from.x, ts.from.y, ts.from.z);
                tweenColor.to = new Color(ts.to.x, ts.to.y, ts.to.z);

                tweener = tweenColor as UITweener;
                break;
            case ITClass.Rotation:
                TweenRotation tweenRotation = ts.target.GetComponent<TweenRotation>();
                if (tweenRotation)
                {
                    DestroyImmediate(tweenRotation);
                }
                tweenRotation = ts.target.AddComponent<TweenRotation>();
                tweenRotation.from = ts.from;
                tweenRotation.to = ts.to;

                tweener = tweenRotation as UITweener;
                break;
        }

        tweener.delay = ts.delay;
        tweener.duration = ts.duration;
        tweener.method = ts.method;
        tweener.style = ts.style;

        tweener.steeperCurves = true;

        // The tweens run on unscaled time, so changing Time.timeScale does not slow or stop them.
        tweener.ignoreTimeScale = true;

        tweener.mSetOnFinish = true;

        if (ts.callback)
        {
            if (eventReceiver == null)
            {
                eventReceiver = gameObject;
            }

            tweener.eventReceiver = eventReceiver;
            tweener.callWhenFinished = string.IsNullOrEmpty(ts.function) ? NextFunctionName : ts.function;
        }

        // Backward plays from the to value back to the from value.
        tweener.Play(ts.direction == ITDirection.Forward);
    }

    /// <summary>
    /// Clears every tweener from every target and resets groupIndex before deciding whether to loop
    /// or report.
    /// </summary>
    protected virtual void OnRevert()
    {
        foreach (TweenStyle ts in itStyles)
        {
            if (ts.target != null)
            {
                UITweener[] tweeners = ts.target.GetComponents<UITweener>();
                if (tweeners != null)
                {
                    foreach (UITweener tweener in tweeners)
                    {
                        DestroyImmediate(tweener);
                    }
                }
            }
        }

        groupIndex = 0;

        if (startGroup)
        {
            if (loop)
            {
                OnStart();
            }
            else if(Receiver != null)
            {
                startGroup = false;
                Receiver.SendMessage(functionName, groupId, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                startGroup = false;
            }
        }
    }
    #endregion

    #region helper function
    /// <summary>
    /// Grows the array by one and appends, copying the existing entries each time.
    /// </summary>
    private void addTweenStyle(TweenStyle tweenStyle)
    {
        if (itStyles == null)
        {
            itStyles = new TweenStyle[1];
            itStyles[0] = tweenStyle;
        }
        else
        {
            TweenStyle[] newList = new TweenStyle[itStyles.Length + 1];
            Array.Copy(itStyles, newList, itStyles.Length);
            itStyles = newList;

            itStyles[itStyles.Length - 1] = tweenStyle;
        }
    }

    /// <summary>
    /// Snaps each entry to its end value, then sends functionName to Receiver if both are set.
    /// </summary>
    public void StopImmediate()
    {
        int i = 0;
        for (int j = itStyles.Length; i < j; i++)
        {
            StopTweenImmediate(itStyles[i]);
        }

        if (Receiver != null && !string.IsNullOrEmpty(functionName))
        {
            Receiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected virtual void StopTweenImmediate(TweenStyle itStyle)
    {
        if (itStyle.target == null)
        {
            return;
        }

        switch (itStyle.itClass)
        {
            case ITClass.Scale:
                itStyle.target.transform.localScale = itStyle.to;
                break;
            case ITClass.Position:
                itStyle.target.transform.localPosition = itStyle.to;
                break;
            case ITClass.Alpha:
                // Prefers a UIPanel on the target; otherwise the first UIWidget on it or its
                // children gets the alpha.
                UIPanel panel = itStyle.target.GetComponent<UIPanel>();
                if (panel == null)
                {
                    UIWidget widget = itStyle.target.GetComponentInChildren<UIWidget>();
                    if (widget != null)
                    {
                        widget.alpha = itStyle.to.x;
                    }
                }
                else
                {
                    panel.alpha = itStyle.to.x;
                }
                break;
            case ITClass.Color:
                UIWidget widgetTemp;
                Material material = null;
                widgetTemp = itStyle.target.GetComponentInChildren<UIWidget>();
                Light lit;
                Renderer rd = itStyle.target.renderer;
                if (rd != null)
                {
                    material = rd.material;
                }
                lit = itStyle.target.light;

                // The color goes to whichever of a widget, the renderer's material and a light
                // exist. The light is switched off when r + g + b is 0.01 or less, as with black.
                Color color = new Color(itStyle.to.x, itStyle.to.y, itStyle.to.z);
                if (widgetTemp != null)
                {
                    widgetTemp.color = color;
                }
                if (material != null)
                {
                    material.color = color;
                }
                if (lit != null)
                {
                    lit.color = color;
                    lit.enabled = (color.r + color.g + color.b) > 0.01f;
                }
                break;
            case ITClass.Rotation:
                // The to value holds Euler angles in degrees.
                itStyle.target.transform.localRotation = Quaternion.Euler(itStyle.to);
                break;
        }
    }
    #endregion
}
