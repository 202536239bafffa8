using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using com.think.manager.dialog;

/// <summary>
/// Spin screen for the prize wheel. Registered as a property listener so the free-spin counters for
/// copper and ingots stay current while the screen is open.
/// </summary>
public class TurntableViewScript : SceneViewer, com.think.data.cache.player.PlayerPropertyUpdater
{
    public UILabel labelMoney;
    public UILabel labelGold;
    public UILabel labelMoneyNum;
    public UILabel labelGoldNum;
    public UILabel labelRank;
    public UILabel labelGoldNo1;
    public UILabel labelMoneyNo1;

    public Transform tranRewardPointer;
    public Transform transRewardItems;
    public List<UISprite> rewardIcons;
    public List<UILabel> rewardNames;

    /// <summary>
    /// Templates for Utils.replace: "#" gets the rank, "&amp;" the name, "@" the amount, filled in
    /// the order of the key arrays below.
    /// </summary>
    private string rankMeg = "第#名：[ffffff]&[-]获得@元宝";
    private string rankMeg2 = "[ffffff]&[-]获得@元宝";
    private string rankMeg3 = "恭喜[ffffff]&[-]获得@铜钱大奖";
    private string startLotteryTip = "你是否花费&@进行一次抽奖";

    private List<com.think.messages.TurnplateResourceResponse> listRewards;

    private string line_N = "\n";

    private string[] str_keys = new string[] { "#", "&", "@" };
    private string[] str_keys2 = new string[] { "&", "@" };

    private string callWhenFinished1 = "EnRotation";
    private string callWhenFinished2 = "EnRotation2";
    /// <summary>
    /// Degrees the pointer turns per tween step. The spin stride, the slow-down distance in
    /// EnRotation and the random final offset all depend on it.
    /// </summary>
    private int angle = 15;
    public bool IsInit { get; set; }
    int RewardIndex = -1;

    int startLotteryMoney;
    int startLotteryGold;

    /// <summary>
    /// Minimum spin time in seconds before the result may start the slow-down, so a fast server
    /// reply still shows a visible spin.
    /// </summary>
    float maxTime = 1.0f;
    float stratLotteryTime;
    int saveRewardIndex = -1;
    Vector3 pointAngle = Vector3.zero;
    TweenScale ts;
    /// <summary>
    /// Seconds per tween step. It grows by 0.005 each step while slowing down and is reset to 0.01
    /// when the spin ends.
    /// </summary>
    float duration = 0.01f;
    /// <summary>
    /// Degrees left to turn before the pointer stops. -1 means free spinning with no target yet,
    /// and 0 means play the final short nudge.
    /// </summary>
    float step = -1;

    #region 覆盖set方法

    protected override void _OnStart()
    {
        base._OnStart();
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.moeny_turnplate_num, this, true);
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.gold_turnplate_num, this, true);
        // Request type 0 fetches the pools, prizes, rankings and spin prices that set IsInit.
        RequestFactory.SendTurnplateRequest(0);
    }

    protected override void _OnDestroy()
    {
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.moeny_turnplate_num, this);
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.gold_turnplate_num, this);
        base._OnDestroy();
    }

    private void OnViewOperation(int keyEvent)
    {
        switch (keyEvent)
        {
            case 1:
            case 2:
                TurntableRankViewScript trvs = SceneManager.Instance.loadScene<TurntableRankViewScript>((int)SceneType.TurntableRank);
                trvs.RankType = (byte)keyEvent;
                break;
            case 3:
                OnHelp();
                break;
            case 4:
                // Spinning is blocked until the first TurnplateResponse has set the prices, and
                // while a spin is already running.
                if (IsInit == false||IsStartLottery)
                {
                    return;
                }

                // A remaining copper-spin count means this spin costs copper. Otherwise it costs
                // ingots.
                int moneyCount = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.moeny_turnplate_num));
                if (moneyCount > 0)
                {
                    //停止滚动 是否花费金钱再抽一次
                    DialogManager.instance.OpenDialog(Utils.replace(startLotteryTip, str_keys2, startLotteryMoney + string.Empty, "铜钱"), this.gameObject, "SendStartLottery", "CancelStartLottery");
                }
                else
                {
                    //停止滚动 是否消耗元宝再抽一次
                    bool isChecked = PlayerPrefs.HasKey("TurnttableTip");
                    if (isChecked)
                    {
                        SendStartLottery();
                    }
                    else
                    {
                        DialogItem dialogT = new DialogItem();
                        dialogT.dialogType = DialogType.Dialog;
                        dialogT.CallbackSelection = true;
                        dialogT.confirmType = 1;
                        // The dialog calls StartLottery with the checkbox state when confirmed.
                        dialogT.requestType = 99;

                        dialogT.isChecked = true;
                        dialogT.eventReceiver = gameObject;
                        dialogT.applyFunctionName = "StartLottery";
                        dialogT.content = Utils.replace(startLotteryTip, str_keys2, startLotteryGold + string.Empty, "元宝");
                        dialogT.uid = SceneId;
                        DialogManager.instance.append(dialogT);
                    }
                }
                break;
        }

    }

    private void StartLottery(bool isCheck)
    {
        if (isCheck)
        {
            PlayerPrefs.SetInt("TurnttableTip", 1);
        }
        GameCache.IsSaveNoTipTurntable = isCheck;
        SendStartLottery();
    }

    private void SendStartLottery()
    {
        // Second guard, because the dialog path and the no-tip path both reach this method.
        if (IsStartLottery == false)
        {
            int num = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.moeny_turnplate_num));
            float money = Convert.ToInt64(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.money));
            int gold = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.gold));
            if (num > 0)
            {
                if (money < startLotteryMoney)
                {
                    //铜钱不足
                    SceneManager.Instance.AddTips("铜钱不足");
                    return;
                }
            }
            else
            {
                if (gold < startLotteryGold)
                {
                    //元宝不足
                    SceneManager.Instance.AddTips("元宝不足");
                    return;
                }
            }
            IsStartLottery = true;
            // Keeps the angle within one turn so the modulo below stays small.
            pointAngle.z = pointAngle.z % 360;
            float an = angle;
            // If the pointer rests off a 45-degree mark, the first step turns to the next mark.
            // For example, -20 gives an = 45 + (-20) = 25, which lands on -45.
            if (pointAngle.z % 45 != 0)
            {
                an = 45 + pointAngle.z % 45;
            }
            PointAddTweenRotation(duration, callWhenFinished1, an);
            stratLotteryTime = Time.time;
            // Request type 3 starts the spin. The reply sets Id, which decides where the pointer
            // stops.
            RequestFactory.SendTurnplateRequest(3);
        }
    }

    /// <summary>
    /// Turns the pointer by subtracting angle from pointAngle.z, so it rotates clockwise. The
    /// target is kept in pointAngle so the next step continues from it.
    /// </summary>
    private void PointAddTweenRotation(float duration, string callWhenFinished, float angle)
    {
        TweenRotation tr = tranRewardPointer.gameObject.AddComponent<TweenRotation>();
        tr.from = pointAngle;
        pointAngle.z -= angle;
        tr.to = pointAngle;
        tr.eventReceiver = gameObject;
        tr.callWhenFinished = callWhenFinished;
        tr.duration = duration;
        tr.Play(true);
    }

    private void EnRotation2(TweenRotation rts)
    {
        // End of the final nudge: resets the spin state so another spin is allowed, then pulses
        // the prize icon.
        DestroyImmediate(rts);
        RewardIndex = -1;
        step = -1;
        duration = 0.01f;
        IsStartLottery = false;
        if (ts != null)
        {
            ts.Play(true);
            // PingPong scale with a 0.1 second duration, stopped after 8 durations (0.8 seconds).
            Invoke("DelTweenScal", ts.duration * 8);
        }
        AddViewHitTips();
    }

    private void DelTweenScal()
    {
        ts.enabled = false;
        DestroyImmediate(ts);
        ts = null;
    }

    private void EnRotation(TweenRotation rts)
    {
        // The stop target is only fixed once the result is known and the pointer sits on a full
        // turn, so the count from 0 degrees is exact.
        if (RewardIndex != -1)
        {
            if ((rts.to.z % 360f) == 0)
            {
                ts = rewardIcons[RewardIndex].gameObject.AddComponent<TweenScale>() as TweenScale;
                ts.duration = 0.1f;
                ts.from = rewardIcons[RewardIndex].transform.localScale;
                ts.to = new Vector3(ts.from.x * 1.3f, ts.from.y * 1.3f, 1);
                ts.style = UITweener.Style.PingPong;
                ts.enabled = false;
                // Three full turns (24 steps of 15 degrees) plus 3 steps per slot. For example,
                // RewardIndex 2 gives (24+6)*15 = 450 degrees. This assumes the slots are 45
                // degrees apart.
                step = (24 + RewardIndex * 3) * angle;
                RewardIndex = -1;
            }
        }
        DestroyImmediate(rts);

        // At 0, the pointer makes a random 5 to 10 degree nudge and then ends in EnRotation2.
        // Before that it keeps stepping by angle.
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

    public bool IsStartLottery { get; set; }

    public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
    {
        if (p == com.think.data.cache.player.Property.moeny_turnplate_num)
        {
            labelMoneyNum.text = Convert.ToString(value);
        }
        else if (p == com.think.data.cache.player.Property.gold_turnplate_num)
        {
            labelGoldNum.text = Convert.ToString(value);
        }
    }

    public com.think.messages.TurnplateRankingListResponse RankListResponse
    {
        set
        {
            com.think.messages.TurnplateRankingListResponse response = (com.think.messages.TurnplateRankingListResponse)value;
            if (response.Ranking_type == 0)
            {
                if (response.__isset.ranking_list)
                {
                    StringBuilder sb = new StringBuilder();
                    // Joins the entries with newlines, with no newline after the last one.
                    for (int i = 0, j = response.Ranking_list.Count; i < j; i++)
                    {
                        com.think.messages.TurnplateRankingResponse rr = response.Ranking_list[i];
                        sb.Append(Utils.replace(rankMeg, str_keys, rr.Ranking_id + string.Empty, rr.Name, rr.Num + string.Empty));
                        if (i < j - 1)
                        {
                            sb.Append(line_N);
                        }
                    }
                    labelRank.text = sb.ToString();
                }
                if (response.__isset.last_msg)
                {
                    labelGoldNo1.text = Utils.replace(rankMeg2, str_keys2, response.Last_msg.Name, response.Last_msg.Num + string.Empty);
                }
            }
        }
    }

    public com.think.messages.TurnplateResponse Response
    {
        set
        {
            com.think.messages.TurnplateResponse response = (com.think.messages.TurnplateResponse)value;

            if (response.__isset.moeny_pond)
            {
                labelMoney.text = Convert.ToString(response.Moeny_pond);
            }
            if (response.__isset.gold_pond)
            {
                labelGold.text = Convert.ToString(response.Gold_pond);
            }
            if (response.__isset.award)
            {
                listRewards = response.Award;
                // Loops over the icon slots, not over the rewards. Slots past the end of the
                // reward list fall into the else branch below.
                for (int i = 0, j = rewardIcons.Count; i < j; i++)
                {
                    if (i < listRewards.Count)
                    {
                        int index = 0;
                        if (listRewards[i].Type > 0)
                        {
                            // A Type above 0 selects the name from SOURCE_NAME_AWARD, which is
                            // 1-based.
                            index = listRewards[i].Type - 1;
                            rewardIcons[i].spriteName = Convert.ToString(listRewards[i].Icon);
                            rewardIcons[i].MakePixelPerfect();
                            if (listRewards[i].Num > 0)
                            {
                                rewardNames[i].text = Param.SOURCE_NAME_AWARD[index] + Utils.dataConversion(listRewards[i].Num);
                            }
                            else
                            {
                                // With no amount, the name's last character is dropped.
                                rewardNames[i].text = Param.SOURCE_NAME_AWARD[index].Substring(0, Param.SOURCE_NAME_AWARD[index].Length - 1);
                            }
                            Utils.SetActive(rewardIcons[i].gameObject, true);
                            Utils.SetActive(rewardNames[i].gameObject, true);

                        }
                        else
                        {
                            rewardIcons[i].spriteName = listRewards[i].Icon.ToString();
                            rewardNames[i].text = listRewards[i].Resource;
                        }
                    }
                    else
                    {
                        rewardIcons[i].spriteName = string.Empty;
                        rewardNames[i].text = string.Empty;
                    }
                }
            }
            if (response.__isset.turnplate_ranking && response.Turnplate_ranking.Ranking_type == 0)
            {
                RankListResponse = response.Turnplate_ranking;
            }
            if (response.__isset.money_award)
            {
                this.labelMoneyNo1.text = Utils.replace(rankMeg3, str_keys2, response.Money_award.Name, response.Money_award.Num + string.Empty);
            }
            // When the spin started less than maxTime ago, the result index is held back until
            // maxTime has passed since the start.
            if (response.__isset.id && listRewards != null)
            {
                if (Time.time >= stratLotteryTime + maxTime)
                {
                    RewardIndex = response.Id;
                }
                else
                {
                    saveRewardIndex = response.Id;
                    Invoke("SetRwardIndex", stratLotteryTime + maxTime - Time.time);
                }
            }
            if (response.__isset.money_consume)
            {
                startLotteryMoney = response.Money_consume;
            }
            if (response.__isset.gold_consume)
            {
                startLotteryGold = response.Gold_consume;
            }
            // Any response counts as initialised, even one without prices, and then
            // startLotteryMoney and startLotteryGold keep their old values.
            IsInit = true;
        }
    }

    private void SetRwardIndex()
    {
        RewardIndex = saveRewardIndex;
    }

    protected override void SetViewTips(com.think.messages.UIHintListResponse response)
    {
        // Hints are added to the existing list, not replacing it.
        if (__listHit == null)
        {
            __listHit = response.UiHintList;
        }
        else
        {
            foreach (com.think.messages.UIHintResponse item in response.UiHintList)
            {
                __listHit.Add(item);
            }
        }
    }
    #endregion

}
