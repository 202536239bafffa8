/*
 * Drives the clan fight death and revive panel. SelfResponse fills in the killer's name, HP, icon
 * and buff text and starts a countdown, and ResurrectionPrice formats the revive cost. Both the
 * countdown ending and a paid revive close the panel through OnBack, which hands the self response
 * back to the fight map viewer with its countdown zeroed before removing this scene.
 */
using System;
using UnityEngine;
using com.think.data.cache.player;

/// <summary>
/// 复活
/// </summary>
public class CountryFightResurrection : SceneViewer
{
    private float resurrectionTime;
    private float maxTime;
    public UISlider sliderResurrection;
    private com.think.messages.ClanFightPlayerSelfResponse selfResponse;

    public UISlider sliderHp;
    public UILabel labelResurrectionPrice;

    public UILabel labelKillTip;
    public UILabel labelKillHp;
    public UILabel labelBuff;
    public UISprite spriteIcon;
    public com.think.messages.ClanFightPlayerSelfResponse SelfResponse
    {
        set
        {
            selfResponse = value;
            // The countdown is clamped to at least 5 seconds and also kept as maxTime for the
            // slider ratio.
            if (selfResponse.ReviveCountdown < 5)
                selfResponse.ReviveCountdown = 5;
            maxTime = resurrectionTime = selfResponse.ReviveCountdown;
            labelKillTip.text = selfResponse.Killer_name;
            labelBuff.text = selfResponse.Dead_inspire;
            sliderHp.sliderValue = (float)selfResponse.Killer_hp / (float)selfResponse.Killer_max_hp;
            labelKillHp.text = selfResponse.Killer_hp + "/" + selfResponse.Killer_max_hp;
            if (selfResponse.Killer_icon != 0)
            {
                spriteIcon.spriteName = Convert.ToString(selfResponse.Killer_icon);
            }
            // After a 1.5 second delay UpdateTime runs repeatedly, each call subtracting 0.01 from
            // the remaining time; a 5 second countdown therefore needs 500 calls.
            InvokeRepeating("UpdateTime", 1.5f, 0.01f);
        }
    }
    private int resurrectionPrice;
    public int ResurrectionPrice
    {
        set
        {
            resurrectionPrice = value;
            // Replaces the & in dValue2 with the price; for example, 30 gives (30元宝).
            labelResurrectionPrice.text = Utils.replace(dValue2, sKey, Convert.ToString(value));
        }
    }
    protected override void _OnAwake()
    {
        base._OnAwake();
        if (labelResurrectionPrice != null)
        {
            // The price label starts hidden.
            Utils.SetActive(labelResurrectionPrice.gameObject, false);
        }
    }
    /// <summary>
    /// 更新视图
    /// </summary>
    void UpdateTime()
    {
        resurrectionTime -= 0.01f;
        // While time remains, the slider shows the remaining fraction. At zero or below the repeat
        // is cancelled and the panel closes.
        if (resurrectionTime > 0)
        {
            sliderResurrection.sliderValue = resurrectionTime / maxTime;
        }
        else
        {
            CancelInvoke("UpdateTime");
            OnBack();
        }
    }
    /// <summary>
    /// 查看战报
    /// </summary>
    private void CheckFight()
    {
        SceneManager.Instance.AddTips("功能暂未开放");
    }
    private string dValue = "你被&杀死了！";

    private string dValue2 = "(&元宝)";
    private string sKey = "&";
    /// <summary>
    /// 进入复活
    /// </summary>
    void OnResurrection()
    {
        int gold = Convert.ToInt32(PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.gold));
        // Revives only when the player's gold covers resurrectionPrice, by sending clan fight
        // request 11 and closing. Otherwise a not-enough-gold tip is shown.
        if (gold >= resurrectionPrice)
        {
            RequestFactory.SendClanFightRequest((byte)11, 0);
            OnBack();
        }
        else
        {
            SceneManager.Instance.AddTips("元宝不足！");
        }
    }
    public override void OnBack()
    {
        CountryFightMapViewer cfm = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
        if (cfm != null)
        {
            // The countdown is zeroed before the response goes back to the map viewer.
            selfResponse.ReviveCountdown = 0;
            cfm.TempSelfResponse = selfResponse;
        }
        SceneManager.Instance.RemoveScene(60904);
        base.OnBack();
    }
}
