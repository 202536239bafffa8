/*
 * Manages one slot that shows a tip message and then frees itself. At Start the slot registers
 * with its SceneViewer. Setting Message marks the slot busy, creates the tip prefab, applies this
 * slot's animation type unless it is Default, and starts a rise, a side slide, a blink or a timed
 * hold. The tween or timer ends in EndPosition or the last blink. Both destroy the tip and, after
 * delay, mark the slot free and call the viewer's EndTip.
 */
using com.think.data.prefab;
using UnityEngine;

public class TipItemPosition : MonoBehaviour
{
    public int index = 0;
    public SceneViewer viewer;
    public TipScript.TipAnimationType animationType = TipScript.TipAnimationType.Default;

    private int shineCount = 0;
    private TipScript element;
    public float delay = 0.1f;
    /// <summary>
    /// The distance in local units for the Upward and Leftward tweens.
    /// </summary>
    private float distance_position = 65;
    public float duration_position = 1.2f;
    public float duration_shine = 0.25f;
    public int shineMaxCount = 10;

    private bool mIsFree = true;

    public bool IsFree
    {
        get { return this.mIsFree; }
    }

    void Start()
    {
        if (this.viewer == null)
        {
            // When no viewer is assigned, the nearest SceneViewer is searched for among up to ten
            // parent levels.
            this.viewer = Utils.findParent<SceneViewer>(this.transform, 10);
        }
        this.viewer.registTipItem(this);
    }

    public TipScript.TipMessage Message
    {
        set
        {
            this.mIsFree = false;
            TipScript.TipMessage msg = value;
            GameObject go = Utils.getInst(this.gameObject, PrefabComponentManager.instance.GetPrefabComponent(2001));
            this.element = go.GetComponent<TipScript>();
            // A slot with a non-Default type overrides the animation requested by the message.
            if (this.animationType != TipScript.TipAnimationType.Default)
            {
                msg.animationType = this.animationType;
            }
            this.element.Msg = msg;
            switch (msg.animationType)
            {
                case TipScript.TipAnimationType.Upward:
                    TweenPosition tpUp = go.AddComponent<TweenPosition>();
                    tpUp.method = UITweener.Method.EaseInOut;
                    tpUp.from = Vector3.zero;
                    tpUp.to = new Vector3(0, distance_position, 0);
                    tpUp.duration = this.duration_position;
                    tpUp.eventReceiver = this.gameObject;
                    tpUp.callWhenFinished = "EndPosition";
                    break;
                case TipScript.TipAnimationType.Leftward:
                    TweenPosition tpLeft = go.AddComponent<TweenPosition>();
                    tpLeft.method = UITweener.Method.EaseIn;
                    tpLeft.from =  Vector3.zero;
                    tpLeft.to = new Vector3(distance_position, 0, 0);
                    tpLeft.duration = this.duration_position;
                    tpLeft.eventReceiver = this.gameObject;
                    tpLeft.callWhenFinished = "EndPosition";
                    break;
                case TipScript.TipAnimationType.Shine:
                    this.shineCount = 0;
                    // Blinking starts at once and repeats every duration_shine seconds.
                    this.InvokeRepeating("shineShot", 0, this.duration_shine);
                    break;
                case TipScript.TipAnimationType.Hold:
                    this.Invoke("EndPosition", this.duration_position);
                    break;
            }
        }
    }

    private void shineShot()
    {
        this.shineCount++;
        // Each call toggles the tip's visibility, until the call after shineMaxCount. For example,
        // with a maximum of 10 and a 0.25 s step, the tip blinks 10 times and is removed at the
        // 11th call, 2.5 s in.
        if (this.shineCount > this.shineMaxCount)
        {
            this.CancelInvoke("shineShot");
            Destroy(this.element.gameObject);
            this.Invoke("callback", this.delay);
        }
        else
        {
            Utils.SetActive(this.element.gameObject, !Utils.IsActive(this.element.gameObject));
        }
    }

    private void EndPosition()
    {
        Destroy(this.element.gameObject);
        // The slot stays busy for delay seconds after the tip disappears, and only then is freed
        // and reported to the viewer.
        this.Invoke("callback", this.delay);
    }

    private void callback()
    {
        this.mIsFree = true;
        this.viewer.EndTip();
    }
}
