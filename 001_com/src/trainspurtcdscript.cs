/*
 * Shows the rapid-training cooldown for one train response and counts it down locally. Cooldown
 * events from CDTimeManager set the seconds and show the label and clear button. Update then
 * subtracts one every duration seconds until the count drops below zero. The clear and spurt
 * actions send requests for the held response, and registration with the cooldown manager follows
 * OnEnable and OnDisable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.io;
using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.cd;

public class TrainSpurtCdScript : MonoBehaviour, IUpdater
{

    public UILabel labelCdTime;
    public GameObject buttonClearCd;
    public float duration = 1;

    /// <summary>
    /// Time of the last countdown tick. showNotify does not reset it, so after a long pause the
    /// first decrement can happen on the very next frame.
    /// </summary>
    private float last;
    private Boolean isTime;
    /// <summary>
    /// Remaining cooldown seconds, as last set by a cooldown event and reduced by each tick.
    /// </summary>
    private Int32 time;

    private PlayerTrainResponse response;
   
    #region properties
    public PlayerTrainResponse Response
    {
        get { return response; }
        set { response = value; }
    }
    #endregion

    #region Unity methods
    void Awake()
    {
        // Starts hidden until a cooldown event arrives.
        hideNotify();
    }

    void OnEnable()
    {

        CDTimeManager.instance.regist(this);
    }

    void OnDisable()
    {

        CDTimeManager.instance.unregist(this);
    }

    void Update()
    {
        // Ticks once per duration. With time 3 and duration 1, the label shows 2, then 1, then 0,
        // and the fourth tick, at -1, hides everything.
        if (isTime && Time.time > last + duration)
        {
            last = Time.time;
            time--;

            if (time < 0)
            {
                hideNotify();
            }
            else
            {
                updateTime();
            }
        }
    }
    #endregion


    #region private methods
    private void showNotify()
    {
        isTime = true;
        Utils.SetActive(buttonClearCd, true);
        Utils.SetActive(labelCdTime.gameObject, true);
       
    }

    private void hideNotify()
    {
        isTime = false;
        Utils.SetActive(buttonClearCd, false);
        Utils.SetActive(labelCdTime.gameObject, false);
        
    }

    private void updateTime()
    {
        labelCdTime.text = Utils.GetDurationTimeString(time);
    }

    private void ClearCd() {
        if (response != null)
        {
            CDTimeResponse cdResponse = CDTimeManager.instance.GetCDTimeResponseByType(Param.CD_TYPE_RAPID_3);
            // The request is sent only for an existing rapid cooldown that has time left.
            if (cdResponse != null&&cdResponse.CdTime>0)
            {
                RequestWrapper w;
                RequestHelper.GetCDTimeRequest(out w, 0, cdResponse.Id);
                QueueCache.instance.sendRequest(w);
            }
        }
    }

    private void OnSpurt() {
        if (response != null) { 
            // Sends the held response's site and general.
            RequestFactory.GetPlayerTrainRequest(6, this.response.Site, this.response.General_id);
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
                    // The label text is not refreshed here; it changes on the next tick.
                    this.time = cdResponse.CdTime;
                    this.labelCdTime.color = Color_.GetCdColor(cdResponse.Color);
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
                    this.time = cdResponse.CdTime;
                    this.labelCdTime.color = Color_.GetCdColor(cdResponse.Color);
                    // Only the first rapid cooldown in the list is used.
                    break;
                }
            }
        }
    }
    #endregion
}
