/*
 * Renders one stronghold on the clan fight map, including its icon, name, banner, upgrade marker,
 * attacker and defender head counts, HP slider and fire effects, and opens the action menu when
 * pressed. PointResponse merges partial server updates into one stored response and refreshes the
 * visuals from it. ClanId, PointHp and SetPointPlayerNum each update their own part. Because
 * members read state set by others, IsSelfPoint should be assigned before PointResponse,
 * PointResponse before ClanId, and MParnt before PointHp reaches zero or the point is pressed.
 */
using System;
using UnityEngine;
using com.think.data.prefab;

/// <summary>
/// 战略点的内容
/// </summary>
public class CountryFightStronghold : MonoBehaviour {
    /// <summary>
    /// 战略点的图片
    /// </summary>
    public UISprite spriteBuild;
    /// <summary>
    /// 战略点的小旗
    /// </summary>
    public UISprite spriteBanner;
    /// <summary>
    /// 战略点的名字
    /// </summary>
    public UILabel labelPointName;
    /// <summary>
    /// 玩家的数量
    /// </summary>
    public UILabel labelPointPlayerNumA, labelPointPlayerNumD;
    /// <summary>
    /// 可升级
    /// </summary>
    public UISprite spriteUp;
    /// <summary>
    /// vs符合
    /// </summary>
    public Transform tranVs;
    /// <summary>
    /// 顶上的血条头头
    /// </summary>
    public Transform tranHead;
    /// <summary>
    /// 当前战略点的人口
    /// </summary>
    public UISlider sliderPointHp;
    private string sPointNum = "@&[-][ffffff]VS[-]#%";
    private string key1 = "@";
    private string key2 = "&";
    private string key3 = "#";
    private string key4 = "%";

    private com.think.messages.ClanFightPointResponse pointResponse;
    private GameObject objFir;
    /// <summary>
    /// fireState tracks which fire effect is shown: 0 for none, 1 for the first fire prefab and 2
    /// for the second. objFir holds the spawned instance.
    /// </summary>
    private int fireState;
    /// <summary>
    /// Head-count label positions: vA on the left, vD on the right, and vT centred when only one
    /// side is present.
    /// </summary>
    private Vector3 vA = new Vector3(-60, -26, -0.5f);
    private Vector3 vD = new Vector3(60, -26, -0.5f);
    private Vector3 vT = new Vector3(0, -26, -0.5f);
    /// <summary>
    /// 战略点的信息
    /// </summary>
    public int strongholdIndex { get; set; }
    /// <summary>
    /// 地图的scene
    /// </summary>
    public CountryFightMapViewer MParnt { get; set; }
    /// <summary>
    /// 战斗的数据
    /// </summary>
    public com.think.messages.ClanFightPointResponse PointResponse
    {
        get { return pointResponse; }
        set
        {
            // Fields are copied only when flagged as sent, so a partial update keeps the rest of
            // the stored point. The refresh below runs for both first and later values.
            if (pointResponse == null)
            {
                pointResponse = value;
            }
            else
            {
                com.think.messages.ClanFightPointResponse temp = value;
                if (temp.__isset.pointName) pointResponse.PointName = temp.PointName;
                if (temp.__isset.description) pointResponse.Description = temp.Description;
                if (temp.__isset.fightPlayerSet) pointResponse.FightPlayerSet = temp.FightPlayerSet;
                if (temp.__isset.maxExp) pointResponse.MaxExp = temp.MaxExp;
                if (temp.__isset.curExp) pointResponse.CurExp = temp.CurExp;
                if (temp.__isset.group) pointResponse.Group = temp.Group;
                if (temp.__isset.iconId) pointResponse.IconId = temp.IconId;
                if (temp.__isset.lvl) pointResponse.Lvl = temp.Lvl;
                if (temp.__isset.canUpgrade) pointResponse.CanUpgrade = temp.CanUpgrade;
                if (temp.__isset.functionTypte) pointResponse.FunctionTypte = temp.FunctionTypte;
                if (temp.__isset.fireEffect) pointResponse.FireEffect = temp.FireEffect;
                if (temp.__isset.buffList) pointResponse.BuffList = temp.BuffList;
                if (temp.__isset.pointScoreRate) pointResponse.PointScoreRate = temp.PointScoreRate;
            }
            if (pointResponse.__isset.canUpgrade)
            {
                // The upgrade marker shows only for the player's own point, using IsSelfPoint as
                // it stands at this moment.
                Utils.SetActive(spriteUp.gameObject, pointResponse.CanUpgrade && IsSelfPoint);
            }
            if (string.IsNullOrEmpty(pointResponse.PointName))
            {
                Utils.SetActive(labelPointName.transform.parent.gameObject, false);
            }
            else
            {
                Utils.SetActive(labelPointName.transform.parent.gameObject, true);
                labelPointName.text = pointResponse.PointName;
            }
            // Mirrors FireEffect into IsFight, which schedules removal of the point fight effect
            // when true.
            IsFight = pointResponse.FireEffect;
            if (pointResponse.IconId == 0)
            {
                Utils.SetActive(spriteBuild.gameObject, false);
            }
            else
            {
                Utils.SetActive(spriteBuild.gameObject, true);
                spriteBuild.spriteName = Convert.ToString(pointResponse.IconId);
            }
            // The sprite is reset to Simple and resized to its pixel size after the icon changes.
            spriteBuild.type = UISprite.Type.Simple;
            spriteBuild.MakePixelPerfect();
            // Group 0 hides the banner; nothing in this setter shows it again.
            if (pointResponse.Group == 0)
            {
                Utils.SetActive(spriteBanner.gameObject, false);
            }
        }
    }
    /// <summary>
    /// 设置玩家的数量
    /// </summary>
    /// <param name="response"></param>
    /// <param name="attackColor"></param>
    /// <param name="defenceColor"></param>
    public void SetPointPlayerNum(com.think.messages.ClanFightPointPeopleResponse response, string attackColor, string defenceColor)
    {
        // There are three layouts. With nobody present the counts are hidden. With one side only,
        // that count is centred at vT and VS is hidden. With both sides, VS sits between the left
        // and right labels. Example: AttakNum 3 and DefendNum 0 show attackColor followed by 3 in
        // the middle.
        if (response.AttakNum == 0 && response.DefendNum == 0)
        {
            Utils.SetActive(labelPointPlayerNumA.gameObject.transform.parent.gameObject, false);
        }
        else
        {
            Utils.SetActive(labelPointPlayerNumA.gameObject.transform.parent.gameObject, true);
            if (response.AttakNum != 0 && response.DefendNum == 0)
            {
                labelPointPlayerNumA.text = attackColor + response.AttakNum;
                labelPointPlayerNumA.transform.localPosition = vT;
                labelPointPlayerNumD.text = string.Empty;
                Utils.SetActive(tranVs.gameObject, false);
            }
            else if (response.AttakNum == 0 && response.DefendNum != 0)
            {
                labelPointPlayerNumD.text = defenceColor + response.DefendNum;
                labelPointPlayerNumD.transform.localPosition = vT;
                labelPointPlayerNumA.text = string.Empty;
                Utils.SetActive(tranVs.gameObject, false);
            }
            else
            {
                Utils.SetActive(tranVs.gameObject, true);
                labelPointPlayerNumA.text = attackColor + response.AttakNum;
                labelPointPlayerNumD.text = defenceColor + response.DefendNum;
                labelPointPlayerNumA.transform.localPosition = vA;
                labelPointPlayerNumD.transform.localPosition = vD;
            }
        }
    }
    /// <summary>
    /// 是不是自己的战略点
    /// </summary>
    public bool IsSelfPoint { get; set; }
    /// <summary>
    /// 城池的是哪个势力
    /// </summary>
    public int ClanId
    {
        set
        {
            // The banner is hidden for FunctionTypte 5. ClanId is 1-based, so value 1 selects
            // bannerName[0].
            Utils.SetActive(spriteBanner.gameObject, pointResponse.FunctionTypte != 5);
            spriteBanner.spriteName = GameCache.bannerName[value - 1];
        }
    }
    /// <summary>
    /// 战略点的攻击值
    /// </summary>
    public float PointHp
    {
        set
        {
            sliderPointHp.sliderValue = value;
            // From fireState 0, a value in [0.33, 0.5] spawns the first fire. Any value in (0,
            // 0.33) switches to the second fire, replacing the first. Exactly 0 calls MovePoint on
            // the map, and a value above 0.5 removes any fire. Example: 0.4, then 0.2, then 0.6
            // goes 0→1→2→0, while 0.2 then 0.4 stays at 2 because the first-fire check needs state
            // 0.
            if (sliderPointHp.sliderValue >= 0.33f && sliderPointHp.sliderValue <= 0.5f && fireState == 0)
            {
                fireState = 1;
                objFir = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_POINT_FIRE1));
            }
            if (sliderPointHp.sliderValue > 0 && sliderPointHp.sliderValue < 0.33f)
            {
                if (fireState != 2)
                {
                    fireState = 2;
                    if (objFir != null)
                    {
                        Utils.SetActive(objFir, false);
                        Destroy(objFir);
                        objFir = null;
                    }
                    objFir = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_POINT_FIRE2));
                }
            }
            else if (sliderPointHp.sliderValue == 0)
            {
                MParnt.MovePoint(this);
            }
            else if (fireState != 0 && sliderPointHp.sliderValue > 0.5f)
            {
                fireState = 0;
                if (objFir != null)
                {
                    Utils.SetActive(objFir, false);
                    Destroy(objFir);
                    objFir = null;
                }
            }
        }
    }
    private void Awake()
    {
        // Falls back to this object's own transform when no head transform was assigned.
        if (tranHead == null)
        {
            tranHead = gameObject.transform;
        }
    }
    /// <summary>
    /// 战略点是否战斗
    /// </summary>
    private bool isFight;
    public bool IsFight
    {
        set
        {
            // Setting true restarts a 4.5 second timer that destroys PointFightEffect and clears
            // isFight. Setting false only clears the flag and leaves any pending timer running.
            isFight = value;
            if (isFight)
            {
                CancelInvoke("DelPointFightEffect");
                Invoke("DelPointFightEffect", 4.5f);
            }
        }
    }
    void DelPointFightEffect()
    {
        if (PointFightEffect != null)
        {
            Utils.SetActive(PointFightEffect.gameObject, false);
            Destroy(PointFightEffect);
            PointFightEffect = null;
        }
        isFight = false;
    }
    /// <summary>
    /// 战斗的动画
    /// </summary>
    public GameObject PointFightEffect { get; set; }
    /// <summary>
    /// 战略点的按钮
    /// </summary>
    /// <param name="isPress"></param>
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            // While the point is fighting and the local player stands on it (compared by point
            // Id), a press sends clan fight request 12 with the point Id instead of opening the
            // menu.
            if (isFight && MParnt.CurrentPlayerStrongholdId == pointResponse.Id)
            {
                RequestFactory.SendClanFightRequest((byte)12, pointResponse.Id);
            }
            else
            {
                // Any open menu is removed first, so only one exists. Points at x >= 0 get MenuDir
                // 1, which mirrors the buttons to negative x.
                if (MParnt.StrongholdMenu != null)
                {
                    MParnt.DelMenu();
                }
                MParnt.StrongholdMenu = Utils.getInst(gameObject, MParnt.prfabMenu).GetComponent<CountryStrongholdMenu>();
                MParnt.StrongholdMenu.MParnt = MParnt;
                MParnt.StrongholdMenu.MenuDir = transform.localPosition.x >= 0 ? 1 : 0;
                MParnt.StrongholdMenu.CountryStrongholdIndex = strongholdIndex;
                // IsSelfPoint, BodyMaterialNum and IsCurrentPoint must be set before
                // PointResponse, because its setter reads them to pick visible buttons.
                // BodyMaterialNum is copied only when the map has a self response; otherwise it
                // stays 0, which hides the build button.
                MParnt.StrongholdMenu.IsSelfPoint = IsSelfPoint;
                if (MParnt.PlayerSelfResponse != null)
                {
                    MParnt.StrongholdMenu.BodyMaterialNum = MParnt.BodyMaterialNum;
                }
                MParnt.StrongholdMenu.IsCurrentPoint = strongholdIndex == MParnt.CurrentPlayerStrongholdIndex;
                MParnt.StrongholdMenu.PointResponse = pointResponse;
                Utils.SetActive(MParnt.boxButton.gameObject, true);
                MParnt.CreatePathLine(strongholdIndex);
            }
        }
    }
}
