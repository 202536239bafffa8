/*
 * Runs a lottery wheel with a spinning pointer. On start it asks for the wheel state, then fills
 * the award labels and the remaining-count label from TurntableResponse. The pointer moves through
 * a chain of short TweenRotation components. Each finished tween calls EnRotation, which adds
 * another 15° step until a result is known and the pointer sits on a full turn. It then counts
 * down the steps that land on the award, slowing a little each step, and ends with a small random
 * nudge handled by EnRotation2. A result arriving early is held in saveRewardIndex until maxTime
 * seconds after the spin began.
 */
using UnityEngine;
using com.think.messages;
using com.think.manager.dialog;

public class TurntableAwardScript : SceneViewer
{
    public UnityEngine.Transform tranRewardPointer;
    public UILabel[] labelAwards;
    public UILabel labelAwardNum;
    private float stratLotteryTime;

    /// <summary>
    /// The tweens call these methods on this object by name when they finish.
    /// </summary>
    private string callWhenFinished1 = "EnRotation";
    private string callWhenFinished2 = "EnRotation2";
    /// <summary>
    /// Degrees per pointer step; each 45° award sector is three steps.
    /// </summary>
    private int angle = 15;
    /// <summary>
    /// Minimum seconds the wheel spins before a result is applied.
    /// </summary>
    private float maxTime = 1f;

    private int saveRewardIndex = -1;
    private int rewardIndex = -1;

    private string arawdTip = "继续将覆盖掉上一次的抽奖结果，确认继续？";
    private string arawdTip2 = "次数已用完!";

    private int awardNum;

    private Vector3 pointAngle = Vector3.zero;
    /// <summary>
    /// Length of each step tween. It grows 0.005 s per countdown step to slow the pointer and is
    /// reset to 0.01 after each spin.
    /// </summary>
    private float duration = 0.01f;
    /// <summary>
    /// Degrees left in the landing countdown: -1 means spinning with no result yet, and 0 means the
    /// next step is the final nudge.
    /// </summary>
    private float step = -1;

    private TweenScale ts;

    private TurntableResponse response;

    protected override void _OnAwake()
    {
        base._OnAwake();
        for (int i = 0, imax = labelAwards.Length; i < imax; i++)
        {
            labelAwards[i].text = string.Empty;
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        RequestFactory.SendTurntableRequest(0);
    }

    private void SendStartLottery()
    {
        if (!IsStartLottery)
        {
            saveRewardIndex = -1;
            IsStartLottery = true;
            // The first step aligns the pointer to a 45° boundary; for example, z = -100 gives z %
            // 45 = -10, so the first step is 35 and z becomes -135.
            pointAngle.z = pointAngle.z % 360f;
            float angleTmp = angle;
            if (pointAngle.z % 45 != 0)
            {
                angleTmp = 45f + pointAngle.z % 45;
            }
            PointAddTweenRotation(duration, callWhenFinished1, angleTmp);
            stratLotteryTime = Time.time;
        }
    }

    private void PointAddTweenRotation(float duration, string callWhenFinished, float angle)
    {
        TweenRotation rts = tranRewardPointer.gameObject.AddComponent<TweenRotation>();
        rts.from = pointAngle;
        pointAngle.z -= angle;
        rts.to = pointAngle;
        rts.eventReceiver = gameObject;
        rts.callWhenFinished = callWhenFinished;
        rts.duration = duration;
        rts.Play(true);

    }


    /// <summary>
    /// Ends a spin: it resets the countdown state, allows a new spin, and pulses the winning label.
    /// The pulse is removed after eight tween durations, which is 0.8 s for a 0.1 s tween.
    /// </summary>
    void EnRotation2(TweenRotation rts)
    {
        DestroyImmediate(rts);
        rewardIndex = -1;
        step = -1;
        duration = 0.01f;
        IsStartLottery = false;
        if (ts != null)
        {
            ts.Play(true);
            Invoke("DelTweenScal", ts.duration * 8);
        }
    }

    private void DelTweenScal()
    {
        ts.enabled = false;
        DestroyImmediate(ts);
        ts = null;
    }

    void EnRotation(TweenRotation rts)
    {

        // A result is applied only when the pointer reaches a full turn (C# % also gives 0 for
        // -360), so the countdown always starts from the same spot. For example, rewardIndex 2
        // gives (24 + 6) * 15 = 450°, one turn plus two sectors.
        if (rewardIndex != -1 && rts.to.z % 360 == 0)
        {

            // Builds a ping-pong scale tween for the winning label, left disabled until
            // EnRotation2 plays it.
            ts = labelAwards[rewardIndex].gameObject.AddComponent<TweenScale>();
            ts.duration = 0.1f;
            ts.from = labelAwards[rewardIndex].transform.localScale;
            ts.to = new Vector3(ts.from.x * 1.3f, ts.from.y * 1.3f, 1);
            ts.style = UITweener.Style.PingPong;
            ts.enabled = false;

            step = (24 + rewardIndex * 3) * angle;
            rewardIndex = -1;


        }
        DestroyImmediate(rts);
        // The next tween is queued before step is reduced. With step at 15, one more 15° step is
        // queued and step becomes 0; the following call then queues a Utils.GetRand(5, 10) nudge
        // that ends in EnRotation2.
        if (step == 0)
        {
            PointAddTweenRotation(duration, callWhenFinished2, Utils.GetRand(5, angle - 5));
        }
        else
        {
            PointAddTweenRotation(duration, callWhenFinished1, angle);
        }


        if (step > 0)
        {
            step -= angle;
            duration += 0.005f;
        }

    }

    public bool IsStartLottery
    {
        get;
        set;
    }
    private void SetRwardIndex()
    {
        rewardIndex = saveRewardIndex;
    }

    public TurntableResponse Response
    {
        set
        {
            TurntableResponse response = value;
            // A type 0 reply, or the first reply of any type, replaces the stored state and
            // relabels the awards; labels beyond the award list keep their current text.
            if (response.RespType == 0 || this.response == null)
            {

                this.response = response;

                int i = 0;
                int index = 0;
                for (int length = labelAwards.Length, length2 = this.response.AwardList.Count; i < length && index < length2; i++, index++)
                {
                    labelAwards[i].text = this.response.AwardList[i];
                }

                if (this.response.Resualt > 0)
                {
                    // A stored result turns the pointer transform straight into that award's 45°
                    // sector, plus a Utils.GetRand(5, 40) offset, with no animation.
                    tranRewardPointer.transform.Rotate(new Vector3(0, 0, (float)(-45 * (this.response.Resualt - 1) - Utils.GetRand(5, 40))));
                }
            }
            else if (response.RespType == 1)
            {
                // Type 1 carries a draw result; only fields flagged as set are copied into the
                // stored response.
                if (this.response != null)
                {
                    if (response.__isset.times)
                    {
                        this.response.Times = response.Times;
                    }
                    if (response.__isset.maxTimes)
                    {
                        this.response.MaxTimes = response.MaxTimes;
                    }
                    if (response.__isset.resualt)
                    {
                        this.response.Resualt = response.Resualt;
                    }
                }

                // If maxTime has passed since the spin began, the index is used at once. Otherwise
                // SetRwardIndex applies it later; for example, a result 0.3 s after the start is
                // applied 0.7 s later.
                if (Time.time >= stratLotteryTime + maxTime)
                {
                    rewardIndex = response.Resualt - 1;
                }
                else
                {
                    saveRewardIndex = response.Resualt - 1;
                    Invoke("SetRwardIndex", stratLotteryTime + maxTime - Time.time);
                }

                this.response.RespType = response.RespType;
            }

            awardNum = this.response.Times;
            labelAwardNum.text = this.response.Times + " / " + this.response.MaxTimes;
        }
    }

    private void OnViewOpceration()
    {
        if (response == null)
        {
            return;
        }
        // Draws are allowed only while Times is below MaxTimes. When an earlier result exists, the
        // player must confirm in the dialog, which calls SendRequest by name.
        if (response.Times < response.MaxTimes)
        {
            if (response != null && response.Resualt != 0)
            {

                DialogManager.instance.OpenDialog(arawdTip, gameObject, "SendRequest", "OnCanelHeCheng");
            }
            else
            {
                SendRequest();
            }
        }
        else
        {
            SceneManager.Instance.AddTips(arawdTip2);
        }
    }
    private void SendRequest()
    {
        // Ignored while a spin is running, so a repeated confirm cannot start a second spin or
        // send a second request.
        if (IsStartLottery)
        {
            return;
        }
        SendStartLottery();
        RequestFactory.SendTurntableRequest(1);
    }
}
