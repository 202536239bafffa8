/*
 * Screen for rapid training of one general. Picking a general through the embedded list stores it
 * in Response, whose setter redraws the experience bar and rebuilds a non-clickable copy of the
 * general's list item. Spurt spends exploit on the selected general, and ClearCd asks for the
 * rapid-training cooldown to be cleared. Cooldown updates from CDTimeManager drive the countdown
 * label and the visibility of the progress widgets. General updates re-apply Response when they
 * concern the shown general, and the gold and exploit labels follow player properties.
 * Registrations made in _OnStart are undone in _OnDisable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache.cd;
using com.think.data.cache;
using com.think.messages;
using com.think.io;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;

public class TrainSquartView : SceneViewer, IUpdater, IGeneralUpdater, PlayerPropertyUpdater
{

    public UISlider slider;
    public UILabel labelRate;
    public UILabel labelCostExploit;

    public Transform transSelectionGeneral;
    public UILabel labelCdTime;
    public UILabel labelGold;
    public UILabel labelExploit;


    /// <summary>
    /// Latest exploit from UpdatePlayerProperty; OnSpurt compares it with the cost.
    /// </summary>
    private Int32 playerExploit;

    public GeneralsListScript gls;
    public GameObject objGeneralIcon;
    
    private GeneralResponse response;//当前选择的武将 null时没选择武将
    private PlayerTrainListResponse trainResponse;

    public iTweenGroup squartArtParent;
    private GeneralListItemViewScript currentGeneral;
    /// <summary>
    /// Stored only by UpdateItem; UpdateItemList does not set it.
    /// </summary>
    private Int32 cdTime;


    #region properties
    public GeneralResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }
    /// <summary>
    /// Write-only. It also fills the cost label, and OnSpurt reads Consume_exploit from this
    /// response.
    /// </summary>
    public PlayerTrainListResponse TrainResponse
    {
        set
        {
            this.trainResponse = value;
            this.labelCostExploit.text = "花费军功" + trainResponse.Consume_exploit;
        }
    }
    #endregion

    #region override methods
    protected override void _OnStart()
    {
        base._OnStart();
        gls.ParentViewer = this;
        // Runs Init before registering, so with no general yet the progress widgets start hidden.
        Init();
        CDTimeManager.instance.regist(this);
        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.exploit, this, true);
        RequestFactory.GetPlayerTrainRequest(9, 0, 0);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        CDTimeManager.instance.unregist(this);
        PlayerManager.instance.Unregist(Property.gold, this);
        PlayerManager.instance.Unregist(Property.exploit, this);
    }
    #endregion


    #region private methods
    private void Init()
    {
        if (response != null)
        {
            showNotify();
            // The float cast avoids integer division: 320 of 500 gives 0.64, where int division
            // would give 0. A zero UpgradeNeedExp yields Infinity or NaN rather than an exception.
            float rate = (float)this.response.Exp / this.response.UpgradeNeedExp;
            this.labelRate.text = string.Empty + this.response.Exp + "/" + this.response.UpgradeNeedExp;
            Utils.SetActive(objGeneralIcon, true);
            this.slider.sliderValue = rate;
            // The previous icon is destroyed before a new one is made, so only one sits under
            // transSelectionGeneral.
            if (this.currentGeneral != null)
            {
                Utils.SetActive(currentGeneral.gameObject, false);
                GameObject.Destroy(currentGeneral.gameObject);
                currentGeneral = null;
            }
            // The prefab key is offset by the general type, giving one list-item look per type.
            UnityEngine.Object itemGeneralPrefab = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
            GameObject item = Utils.getInst(transSelectionGeneral.gameObject, itemGeneralPrefab);
            currentGeneral = item.GetComponent<GeneralListItemViewScript>();
            currentGeneral.Response = this.response;
            currentGeneral.IsActivateLv = true;
            currentGeneral.IsActivateSpecialty = false;
            // The collider is turned off so the displayed copy does not react to clicks.
            currentGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
            currentGeneral.IsActivateGeneralRoot = false;
        }
        else
        {
            hideNotify();
        }

    }

    /// <summary>
    /// Also called by cooldown updates, so the bar and rate label appear when a cooldown arrives
    /// even with no general selected.
    /// </summary>
    private void showNotify()
    {
        Utils.SetActive(labelRate.gameObject, true);
        Utils.SetActive(slider.gameObject, true);
        if (currentGeneral != null)
        {
            Utils.SetActive(currentGeneral.gameObject, true);
        }

    }

    /// <summary>
    /// Cooldown deletion calls this too, which hides the bar even while a general is selected.
    /// </summary>
    private void hideNotify()
    {
        Utils.SetActive(labelRate.gameObject, false);
        Utils.SetActive(slider.gameObject, false);
        if (currentGeneral != null)
        {
            Utils.SetActive(currentGeneral.gameObject, false);
        }
    }

    private void OnActivateGeneral(GeneralResponse general) {
        Response = general;
    }

    private void OnSpurt()
    {
        if (response != null)
        {
            // The check is strictly greater: with exploit equal to the cost, such as 100 and 100,
            // the tip is shown instead.
            if (playerExploit > trainResponse.Consume_exploit)
            {
                // The art group is started only if it is not already running.
                if (!squartArtParent.startGroup)
                {
                    squartArtParent.OnStart();
                }
                RequestFactory.GetPlayerTrainRequest(6, 0, this.response.General_id);
            }
            else {
                appendTip("军功不足", 13);
            }
        }
    }

    private void ClearCd()
    {
        if (response != null)
        {
            CDTimeResponse cdResponse = CDTimeManager.instance.GetCDTimeResponseByType(Param.CD_TYPE_RAPID_3);
            // The request is sent only for an existing rapid cooldown that has time left.
            if (cdResponse != null && cdResponse.CdTime > 0)
            {
                RequestWrapper w;
                RequestHelper.GetCDTimeRequest(out w, 0, cdResponse.Id);
                QueueCache.instance.sendRequest(w);
            }
        }
    }
   
    #endregion
    #region IUpdater 成员
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (type == UpdateType.UT_CREATE || type == UpdateType.UT_UPDATE)
        {
            if (item.GetUpdateItemType() == UpdateItemType.CDTIME)
            {
                CDTimeItem cdItem = item as CDTimeItem;
                CDTimeResponse cdResponse = cdItem.Response;
                // Only the rapid-training cooldown type is handled; other cooldowns are ignored.
                if (cdResponse.Type == Param.CD_TYPE_RAPID_3)
                {
                    showNotify();
                    this.cdTime = cdResponse.CdTime;
                    this.labelCdTime.text = Utils.GetDurationTimeString(cdResponse.CdTime);
                    this.labelCdTime.color = Color_.GetCdColor(cdResponse.Color);
                }
            }
            if (item.GetUpdateItemType() == UpdateItemType.GENERAL)
            {
                GeneralItem general = item as GeneralItem;
                // Reassigning Response re-runs Init, refreshing the bar and icon with the new
                // data.
                if (response!=null&&response.General_id == general.Response.General_id)
                {
                    Response = general.Response;
                }
            }
        }
        else if (type == UpdateType.UT_DELETE)
        {
            if (item.GetUpdateItemType() == UpdateItemType.CDTIME)
            {
                CDTimeItem cdItem = item as CDTimeItem;
                CDTimeResponse cdResponse = cdItem.Response;
                if (cdResponse.Type == Param.CD_TYPE_RAPID_3)
                {
                    hideNotify();
                }
            }
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {
        foreach (IUpdateItem item in items)
        {
            if (item.GetUpdateItemType() == UpdateItemType.CDTIME)
            {
                CDTimeItem cdItem = item as CDTimeItem;
                CDTimeResponse cdResponse = cdItem.Response;
                if (cdResponse.Type == Param.CD_TYPE_RAPID_3)
                {
                    showNotify();
                    this.labelCdTime.text = Utils.GetDurationTimeString(cdResponse.CdTime);
                    this.labelCdTime.color = Color_.GetCdColor(cdResponse.Color);
                    // The break ends the whole loop, so items after the first matching cooldown,
                    // general items included, are not processed.
                    break;
                }
            }
            //打开窗口时UpdateItemList会传来武将的数据 
            else if (item.GetUpdateItemType() == UpdateItemType.GENERAL) {
                GeneralItem general = item as GeneralItem;
                if (response != null && response.General_id == general.Response.General_id)
                {
                    Response = general.Response;
                }
            }
        }
    }
    #endregion

    #region PlayerPropertyUpdater 成员

    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.gold) {
            this.labelGold.text = Convert.ToString(value);
        }
        if (p == Property.exploit) {
            // Unboxing requires a boxed Int32; any other type throws InvalidCastException.
            playerExploit = (Int32)value;
            this.labelExploit.text = Convert.ToString(value);
            if (response != null)
            {
                // Each exploit change while a general is selected also passes that general's id to
                // the robot script.
                robot.RobotScript.instance.AddGeneralEventToTrain(response.General_id);
            }
        }
    }
    #endregion
}
