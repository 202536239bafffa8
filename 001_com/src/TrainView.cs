/*
 * Training-yard screen with six fixed site slots. Setting Responses builds one TrainItemView per
 * slot, filled from the server list or left empty, and records in a static map which general sits
 * at each site; TrainSelectView reads that map. Setting Response applies a single site's update,
 * keeps the site's drill list when the update carries none, adjusts the map, and pushes the data
 * to an open TrainSelectView for the same site. OnUpgrade toggles every slot between normal and
 * upgrade display. Player properties keep the exploit, gold and train-count labels current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class TrainView : SceneViewer, PlayerPropertyUpdater
{

    public UILabel labelExploit;//军功 
    public UILabel labelGold;//元宝
    public UILabel labelTrainNums;
    public UILabel labelUpgrade;//升级校场设施
    public Transform[] trainPositions;
    public GameObject prefabTrainItem;

    private Boolean isUpgradeState;
    private TrainItemView[] items;

    /// <summary>
    /// Maps each occupied site to its general id. It is static, so it outlives this view and is
    /// shared with TrainSelectView.
    /// </summary>
    private static Dictionary<byte, int> generalIds = new Dictionary<byte, int>();
    private PlayerTrainListResponse responses;
    /// <summary>
    /// Static copy of the exploit cost, refreshed on each Init.
    /// </summary>
    public static Int32 Consume_exploit;



    #region properties
    public PlayerTrainListResponse Responses
    {
        set
        {
            this.responses = value;
            Init();
        }
    }

    public PlayerTrainResponse Response
    {
        set
        {
            this.UpdateResponse(value);
        }
    }


    public static Dictionary<byte, int> GeneralIds
    {
        get { return TrainView.generalIds; }
    }
    #endregion
    #region override methods
    protected override void _OnStart()
    {
        base._OnStart();
        RequestFactory.GetPlayerTrainRequest(0, 0, 0);
        PlayerManager.instance.Regist(Property.train_num, this, true);
        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.exploit, this, true);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        PlayerManager.instance.Unregist(Property.train_num,this);
        PlayerManager.instance.Unregist(Property.gold,this);
        PlayerManager.instance.Unregist(Property.exploit,this);
    } 
    #endregion

    #region private mothods
    private void Init()
    {
        // The six slots are fixed, so each Site must be 0 to 5 or the array indexing throws.
        bool[] poss = new bool[6];
        this.items = new TrainItemView[6];
        Consume_exploit = responses.Consume_exploit;
        // Cleared first so the map reflects only this response list.
        generalIds.Clear();
        if (responses.PlayerTrainList != null)
        {
            foreach (PlayerTrainResponse response in responses.PlayerTrainList)
            {
                poss[(int)response.Site] = true;
                GameObject item = Utils.getInst(trainPositions[(int)response.Site].gameObject, prefabTrainItem);
                TrainItemView script = item.GetComponent<TrainItemView>();
                script.ParentViewer = this;
                script.Response = response;
                script.Site = response.Site;
                // With a duplicate Site, the later entry overwrites the slot here while the map
                // keeps the first general id.
                this.items[(int)response.Site] = script;
                //记录马场id
                if (response.General_id != 0 && !generalIds.ContainsKey(response.Site))
                {
                    generalIds.Add(response.Site, response.General_id);
                }
            }
        }

        // Slots the list did not cover get an empty item with their site index, so every slot ends
        // up with a view.
        for (byte i = 0, n = (byte)poss.Length; i < n; i++)
        {
            if (poss[i] == false) {
                GameObject item = Utils.getInst(trainPositions[i].gameObject, prefabTrainItem);
                TrainItemView script = item.GetComponent<TrainItemView>();
                script.ParentViewer = this;
                script.Response = null;
                script.Site = i;
                this.items[i] = script;
            }
        }
    }
    /// <summary>
    /// 更新训练科目
    /// </summary>
    /// <param name="response"></param>
    private void UpdateResponse(PlayerTrainResponse response)
    {
        List<PlayerTrainCaoDianResponse> caodians = null;
        // An update without a drill list keeps the one already shown for that site.
        if (this.items[response.Site].Response != null)
        {
            caodians = this.items[response.Site].Response.CaoDianList;
        }
        if (caodians != null && response.CaoDianList == null)
        {
            response.CaoDianList = caodians;
        }
        this.items[response.Site].Response = response;
        
        //更新武将信息 刷新武将列表
        if (generalIds.ContainsKey(response.Site))
        {
                // A general id of 0 marks the site as free, so its entry is removed.
                if (response.General_id == 0)
                {
                    generalIds.Remove(response.Site);
                }
                else
                {
                    generalIds[response.Site] = response.General_id;
                }
        }
        else if (response.General_id != 0)
        {
            generalIds.Add(response.Site, response.General_id);
        }
        
        //是否开启升级状态
        if (isUpgradeState)
        {
            // OnUpgrade toggles, so calling it while in upgrade state rebuilds the slots and
            // leaves upgrade mode.
            OnUpgrade();
        }
         
        //是否刷新训练详细窗口
        TrainSelectView v = SceneManager.Instance.getSceneViewer<TrainSelectView>(60036);
        // Unity's bool conversion is false for a missing or destroyed viewer.
        if (v)
        {
            // Refreshes the detail view when it has no data yet or shows this same site.
            if (v.Response == null || v.Response.Site == response.Site)
            {
                v.Response = response;
            }
        }
    }

    private void OnUpgrade()
    {
        // On the second press each slot re-inits to its normal display and the label reverts.
        if (isUpgradeState)
        {
            foreach (TrainItemView tiv in items)
            {
                tiv.Init();
            }
            isUpgradeState = false;
            labelUpgrade.text = "升级校场设施";
        }
        else
        {
            foreach (TrainItemView tiv in items)
            {
                tiv.ShowUpgrade();
            }
            isUpgradeState = true;
            labelUpgrade.text = "取消升级";
        }
    }

    private void OnSpurt() {
        SceneManager.Instance.loadScene(60037);
    }

    #endregion
    #region PlayerPropertyUpdater 成员

    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.train_num) {
            this.labelTrainNums.text = Convert.ToString(value);
        }
        if (p == Property.gold)
        {
            this.labelGold.text = Convert.ToString(value);
        }
        if (p == Property.exploit)
        {
            this.labelExploit.text = Convert.ToString(value);
        }
    }
    #endregion
}
