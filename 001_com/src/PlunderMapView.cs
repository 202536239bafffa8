/*
 * Scene for picking a plunder target: an enemy player card over a group of map regions. A
 * NewPlunderPlayerResponse assigned through Response is applied by Init, which matches each
 * DungeonPlunder entry to a map item by MapID. The first response fills group 0 and starts the
 * intro tweens; later ones clear and refill the current group. OnNext checks the plunder CD and
 * closes the cloud tweens. One second later OnNext2 asks for the next player and schedules Init
 * maxTime milliseconds later. A 120-second countdown ticks in OnUpdate, and UpdateItem shows the
 * plunder CD.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.rule;
using com.think.data.cache.cd;
using com.think.data.cache.player;
using System;
public class PlunderMapView : SceneViewer, IUpdater, ICDUpdater, ISecondUpdate
{
    public PlunderMapInfomation[] mapGroups;
    public PlunderPlayerInfomation enemy;
    public UILabel labelCdTime;
    public UILabel labelPlunderCd;
    public UIButtonEventScript buttonNextPlayer;
    public int cdTime { get; set; }
    public byte cdType = 13;
    private int lightKey;
    private int currentMapGroupIndex;
    private bool mIsInited;

    /// <summary>
    /// Milliseconds. It is the window after OnNext in which a new response waits for the scheduled
    /// Init, and 1300 becomes a 1.3 s Invoke delay in OnNext2.
    /// </summary>
    private long maxTime = 1300;
    private long currentTime;

    /// <summary>
    /// Countdown label text shown once a region has been occupied. cdTip is the tip shown when
    /// OnNext is blocked by the CD.
    /// </summary>
    private string lueduoTip = "已占领";
    private bool isUpDateTime = true;
    private string cdTip = "掠夺CD时间未到";

    private GameObject objBanner;

    public TweenPosition[] ttyun;
    public TweenPosition tweenOperation;
    public TweenAlpha tweenTip;
    public Transform transTip;
    protected override void _OnAwake()
    {
        base._OnAwake();
        mIsInited = false;
        // The low 24 bits of the current time key the highlight created in EndBannerAnimation and
        // closed in OnNext2 and _OnDestroy.
        lightKey = (int)(Utils.getCurrentTime() & 0xffffff);
    }
    protected override void _OnStart()
    {
        base._OnStart();
        // The second updater is registered for the view's lifetime. The CD manager is registered
        // only while the view is enabled.
        SceneManager.Instance.SecondUpdater.Regist(this);
    }

    protected override void _OnEable()
    {
        base._OnEable();
        CDTimeManager.instance.regist(this);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        CDTimeManager.instance.unregist(this);
    }

    private void yunUpdate(bool isPlay)
    {
        foreach (TweenPosition tw in ttyun)
        {
            tw.Play(isPlay);
        }
    }

    protected override void _OnDestroy()
    {
        SceneManager.Instance.SecondUpdater.Unregist(this);
        this.SceneManager.closeHightLight(lightKey);
        base._OnDestroy();
    }

    /// <summary>
    /// Moves the tween's object under this view and sets its local z to -0.5, keeping its x and y.
    /// </summary>
    private void OnTip(TweenPosition tw)
    {
        tw.transform.parent = gameObject.transform;
        Vector3 newP = tw.transform.localPosition;
        newP.z = -0.5f;
        tw.transform.localPosition = newP;
    }

    private bool isUpdate = false;
    private bool isColse = false;
    private NewPlunderPlayerResponse response;
    public NewPlunderPlayerResponse Response
    {
        set
        {
            response = value;
            isUpdate = true;
            // Init runs at once for the first response, or when more than maxTime ms have passed
            // since OnNext. For example, a response 800 ms after OnNext only sets isUpdate and
            // waits for the Init that OnNext2 scheduled.
            if (!mIsInited || Utils.getCurrentTime() - currentTime > maxTime)
            {
                Init();
            }
        }
    }
    private void Init()
    {
        // isUpdate makes sure one response is applied once, even if Init is called both directly
        // and by Invoke. Any other call only clears isColse.
        if (isUpdate)
        {
            if (!mIsInited)
            {
                mIsInited = true;
                // The outer loop stops at the smaller of the entry count and the item count. The
                // inner loop assigns the entry to the first item with the same MapId. An entry
                // whose MapID matches no item changes nothing.
                for (int i = 0, l = response.DungeonPlunder.Count, len = mapGroups[0].mapItems.Length; i < l && i < len; i++)
                {
                    for (int j = 0, l2 = mapGroups[0].mapItems.Length; j < len; j++)
                    {
                        if (mapGroups[0].mapItems[j].MapId == response.DungeonPlunder[i].MapID)
                        {
                            mapGroups[0].mapItems[j].Response = response.DungeonPlunder[i];
                            break;
                        }
                    }
                }
                enemy.Response = response;
                cdTime = 120;
                labelCdTime.color = Color.white;


                // Undoes any red warning scale left from an earlier countdown.
                TweenScale ts = labelCdTime.gameObject.GetComponent<TweenScale>();
                if (ts != null)
                {
                    ts.enabled = false;
                    labelCdTime.transform.localScale = ts.from;
                }

                Utils.SetActive(enemy.gameObject, true);
                tweenOperation.Play(true);
                tweenTip.Play(true);
            }
            else
            {
                // Clearing first keeps regions missing from the new response from showing the
                // previous owner's banner or resource.
                foreach (PlunderMapItem each in mapGroups[currentMapGroupIndex].mapItems)
                {
                    each.ClearMapResourse();
                }
                for (int i = 0, l = response.DungeonPlunder.Count, len = mapGroups[currentMapGroupIndex].mapItems.Length; i < l && i < len; i++)
                {
                    for (int j = 0, l2 = mapGroups[currentMapGroupIndex].mapItems.Length; j < len; j++)
                    {
                        if (mapGroups[currentMapGroupIndex].mapItems[j].MapId == response.DungeonPlunder[i].MapID)
                        {
                            mapGroups[currentMapGroupIndex].mapItems[j].Response = response.DungeonPlunder[i];
                            break;
                        }
                    }
                }
                enemy.Response = response;
            }
            // Plays the cloud tweens forward. OnNext plays them in reverse before the next player
            // is requested.
            yunUpdate(true);
            isUpdate = false;
        }
        // Re-opens OnNext, which isColse blocks while a switch is in progress.
        isColse = false;
    }

    /// <summary>
    /// Slides the other group 1180 units left out of view and the current group in from 1180 units
    /// right, both over 0.4 s. The tween on the current group calls EndPosition when it finishes.
    /// </summary>
    private void startMapMoveAnim()
    {
        Utils.SetActive(enemy.gameObject, false);
        TweenPosition tp1 = mapGroups[1 - currentMapGroupIndex].gameObject.AddComponent<TweenPosition>();
        tp1.from = Vector3.zero;
        tp1.to = new Vector3(-1180, 0, 0);
        tp1.duration = 0.4f;

        TweenPosition tp2 = mapGroups[currentMapGroupIndex].gameObject.AddComponent<TweenPosition>();
        tp2.from = new Vector3(1180, 0, 0);
        tp2.to = Vector3.zero;
        tp2.duration = 0.4f;
        tp2.eventReceiver = gameObject;
        tp2.callWhenFinished = "EndPosition";
    }

    private void EndPosition()
    {
        TweenPosition tp1 = mapGroups[1 - currentMapGroupIndex].gameObject.AddComponent<TweenPosition>();
        DestroyImmediate(tp1);

        TweenPosition tp2 = mapGroups[currentMapGroupIndex].gameObject.AddComponent<TweenPosition>();
        DestroyImmediate(tp2);
        enemy.Response = response;
        cdTime = 120;
        labelCdTime.color = Color.white;
        labelCdTime.transform.localScale = new Vector3(30, 30, 1);
        isUpDateTime = true;
        Utils.SetActive(enemy.gameObject, true);
    }

    /// <summary>
    /// Ticks once per update call while isUpDateTime is set. From 120 it turns red and plays the
    /// scale tween when it reaches 10. At 0 it shows the timeout text. Negative values leave the
    /// label as it is.
    /// </summary>
    public void OnUpdate()
    {
        if (isUpDateTime)
        {
            if (cdTime > 0)
            {
                cdTime--;
                labelCdTime.text = Utils.GetDurationTimeString(cdTime);
                if (cdTime == 10)
                {
                    labelCdTime.color = Color.red;
                    TweenScale ts = labelCdTime.gameObject.GetComponent<TweenScale>();
                    if (ts != null)
                    {
                        ts.Play(this.transform);
                    }
                }
            }
            else
            {
                if (cdTime == 0)
                {
                    labelCdTime.text = "已超时";
                }
            }
        }
    }

    /// <summary>
    /// A missing CD entry counts as usable. isColse lets only the first tap start a switch until
    /// Init clears it again.
    /// </summary>
    private void OnNext()
    {
        CDTimeResponse cdResponse = CDTimeManager.instance.GetCDTimeResponseByType(cdType);

        if (cdResponse == null || cdResponse.IsCanUse)
        {
            if (!isColse)
            {
                isColse = true;
                yunUpdate(false);
                Invoke("OnNext2", 1);
                // Marks the time for the response window checked in the Response setter.
                currentTime = Utils.getCurrentTime();
            }
        }
        else
        {
            this.SceneManager.AddTips(cdTip);
        }
    }

    private void OnNext2()
    {
        // Init is scheduled whether or not the reply has arrived. If none has, isUpdate is still
        // false and Init only clears isColse.
        Invoke("Init", Convert.ToSingle(this.maxTime)/1000);
        cdTime = 120;
        labelCdTime.color = Color.white;
        labelCdTime.transform.localScale = new Vector3(30, 30, 1);
        isUpDateTime = true;
        TweenScale ts = labelCdTime.gameObject.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.enabled = false;
            labelCdTime.transform.localScale = ts.from;
        }
        this.SceneManager.closeHightLight(lightKey);
        // Asks to skip the enemy currently shown, with map id 0.
        RequestFactory.SendNewPlunderRequest((byte)NEW_PLUNDER_STEP.STEP_NEW_SKIP_PLAYER, response.User_id, 0);
    }

    /// <summary>
    /// Sends the selected region's map id together with the current enemy's id.
    /// </summary>
    public void OnSelectionMapItem(int mapId)
    {
        RequestFactory.SendNewPlunderRequest((byte)NEW_PLUNDER_STEP.STEP_SELECT_COUNTRY, response.User_id, mapId);
    }

    public override void _OnReset()
    {
        base._OnReset();
        // Plays the banner animation only when the cached plunder target is the enemy on screen
        // and a map id is recorded. plunder_map_id is 1-based, so id 1 is mapItems[0]. Clearing
        // plunder_user_id stops a repeat, and plunder_map_id stays set for EndBannerAnimation.
        if (response != null && GameCache.plunder_user_id == response.User_id && GameCache.plunder_map_id != -1)
        {
            UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.PLUNDER_BANNER);
            if (prefab != null)
            {
                objBanner = Utils.getInst(gameObject, prefab);
                if (objBanner != null)
                {
                    PlunderBanAnimation pba = objBanner.GetComponent<PlunderBanAnimation>();
                    if (pba != null)
                    {
                        string bannerName = Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_name));
                        string bannerIcon = Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_icon));
                        pba.SetBannerInfo(bannerName, bannerIcon, mapGroups[currentMapGroupIndex].mapItems[GameCache.plunder_map_id - 1].transform, mapGroups[currentMapGroupIndex].mapItems[GameCache.plunder_map_id - 1].spriteBannerIcon.transform.parent, gameObject);
                    }
                }
            }
            GameCache.plunder_user_id = -1;
        }
    }
    /// <summary>
    /// Puts the player's own banner on the recorded region, clears the map id, stops the countdown
    /// and shows the occupied text. The highlight on the next-player button is created even when no
    /// map id is recorded.
    /// </summary>
    private void EndBannerAnimation()
    {
        if (GameCache.plunder_map_id != -1)
        {
            string bannerIcon = Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_icon));
            string bannerName = Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_name));
            mapGroups[currentMapGroupIndex].mapItems[GameCache.plunder_map_id - 1].SetBannerInfo(bannerIcon, bannerName);
            GameCache.plunder_map_id = -1;
            isUpDateTime = false;
            labelCdTime.text = lueduoTip;

            TweenScale ts = labelCdTime.gameObject.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.enabled = false;
                labelCdTime.transform.localScale = ts.from;
            }
        }
        this.SceneManager.createHighLight(lightKey, buttonNextPlayer.transform, 1);
    }



    /// <summary>
    /// Only CD-cycle items of type cdType (13) update the plunder CD label and its color.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.CD_CYCLE)
        {
            CDTimeResponse response = ((CDTimeItem)item).Response;
            if (response.Type == cdType)
            {
                labelPlunderCd.text = Utils.GetDurationTimeString(response.CdTime);
                labelPlunderCd.color = Color_.GetCdColor(response.Color);
            }
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {
    }

    /// <summary>
    /// Hit tips attach to transTip when it is assigned, otherwise to the base default.
    /// </summary>
    protected override void AddViewHitTips()
    {
        if (transTip == null)
        {
            base.AddViewHitTips();
            return;
        }
        AddViewTips(transTip.gameObject);
    }
}
