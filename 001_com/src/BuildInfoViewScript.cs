/*
 * Shows the info panel for one of the player's constructions. OnSwitch picks the cached
 * ConstructResponse that matches the selected tab. The Response setter records whether the level
 * rose and then calls Init. Init rebuilds the function buttons and texture only when the building
 * type changes, but refreshes cost, CD time, level and the upgrade limit every time. OnUpgrade
 * checks money and the build CD before sending an upgrade request; otherwise it points the player
 * at the CD list with a guide tip. OnFunction, the button callback, opens a configured scene
 * and/or sends a function-specific request.
 */
using System;
using UnityEngine;
using com.think.data.building;
using com.think.manager.guide;

using com.think.data.cache.player;
using com.think.data.cache.cd;
using com.think.data.switchScene;

public class BuildInfoViewScript : SceneViewer
{
    /// <summary>
    /// Method name given to each function button, so a press calls OnFunction on this object.
    /// </summary>
    private const string FUNCTION_NAME = "OnFunction";

    public UILabel[] labels;
    public LabelTickUpdater ltuLevel;

    public UIButtonEventScript btnUpgrade;

    public UIButtonEventScript[] functions;

    public UILabel[] functionsName;

    public UITexture texture;

    /// <summary>
    /// Set by the Response setter; it is true only when a new response of the same construction
    /// type has a higher level.
    /// </summary>
    private bool isUpgrade;
    public CDListViewScript cdList;

    public UILabel labelUpgradeName;

    public UILabel labelLimit;

    private com.think.messages.ConstructResponse response;

    /// <summary>
    /// 255 means no building has been shown yet, so the first Init always rebuilds the buttons.
    /// </summary>
    private byte lastBuildingType = 255;

    public GuideViewScript guideView;

    /// <summary>
    /// 等于mViewerNaviPange中当前显示界面的index
    /// </summary>
    /// <param name="index"></param>
    protected override void OnSwitch(int index)
    {
        // An out-of-range tab index falls back to tab 0 of scene 60002. The tab's Event is matched
        // against ConstructType; if no cached construction matches, Response is left unchanged.
        SceneItem sceneItem = SceneSwitchManager.instance.GetSceneItem(60002);
        if (index < 0 || index >= sceneItem.NaviPaneItems.Count)
        {
            index = 0;
        }

        NaviPaneItem naviPaneItem = sceneItem.NaviPaneItems[index];

        if (GameCache.playerCities != null)
        {
            foreach (var item in GameCache.playerCities.ConstructResponseList)
            {
                if (item.ConstructType == naviPaneItem.Event)
                {
                    Response = item;
                    break;
                }
            }
        }
    }

    public com.think.messages.ConstructResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            // isUpgrade must be computed before response is replaced, because it compares the old
            // level with the new one. For example, old level 4 and new level 5 of the same type
            // give true; a different type or a first assignment gives false.
            isUpgrade = false;
            if (response != null && response.ConstructType == value.ConstructType)
            {
                isUpgrade = value.Level > response.Level;
            }
            response = value;
            Init();
        }
    }

    /// <summary>
    /// Looked up on every access from Response's ConstructType, so reading it while Response is
    /// null throws.
    /// </summary>
    public BuildingItem BuildingItem { get { return BuildingFunctionManager.instance.GetBuildingItem(Response.ConstructType); } }

    private void Init()
    {
        BuildingItem item = BuildingItem;
        if (item == null)
        {
            return;
        }

        // Button layout, texture, notify ids, upgrade name and description are rebuilt only on a
        // building type change. Switching between constructions of the same type skips this block.
        if (lastBuildingType != item.Type)
        {
            lastBuildingType = item.Type;

            // revert functions's buttons
            foreach (var fButton in functions)
            {
                FunctionNotify notify = fButton.GetComponent<FunctionNotify>();
                if (notify != null)
                {
                    notify.FunctionId = 0;
                }
                Utils.SetActive(fButton.gameObject, false);
            }

            // Each type change creates a new unlit transparent material, textured from "Ui/" plus
            // the item's Texture name.
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = Utils.LoadTextureAsResource("Ui/" + item.Texture);
            texture.material = mat;

            //根据是否存在功能点来刷新功能
            if (item.Functions.Count > 0)
            {
                foreach (var functionItem in item.Functions)
                {
                    // functionItem.Index must be valid in both functions and functionsName, and
                    // each button needs a BoxCollider. Each item places its button, sizes the
                    // collider and routes presses to OnFunction with functionItem.Event as the
                    // key.
                    Utils.SetActive(functions[functionItem.Index].gameObject, true);
                    functions[functionItem.Index].transform.localPosition = functionItem.Position;
                    BoxCollider collider = functions[functionItem.Index].GetComponent<BoxCollider>();
                    collider.size = functionItem.Scale;

                    functions[functionItem.Index].receiver = this.gameObject;
                    functions[functionItem.Index].keyEvent = functionItem.Event;
                    functions[functionItem.Index].functionName = FUNCTION_NAME;
                    functionsName[functionItem.Index].text = functionItem.Name;

                    FunctionNotify notify = functions[functionItem.Index].GetComponent<FunctionNotify>();
                    if(notify != null)
                    {
                        notify.FunctionId = functionItem.Notify;
                    }
                }
            }

            // update function buttons notify
            FunctionNotify btnNotify = btnUpgrade.gameObject.GetComponent<FunctionNotify>();
            if(btnNotify == null)
            {
                btnNotify = btnUpgrade.gameObject.AddComponent<FunctionNotify>();
            }
            // The upgrade button's notify id is 70000 plus the construction type, so type 3 gives
            // 70003. A FunctionNotify is added first if the button lacks one.
            btnNotify.FunctionId = 70000 + response.ConstructType;

            labelUpgradeName.text = "升级" + item.Name;

            // update labels. describe infos
            labels[(int)BuildingInfoLabelEnum.LABEL_BUILD_DESCRIBE].text = response.Desc;
        }

        if (isUpgrade)
        {
        }
        else
        {
            // isSkipOnce is set on the level updater only when the level did not rise; after a
            // real upgrade it is left as it was.
            ltuLevel.isSkipOnce = true;
        }
        labels[(int)BuildingInfoLabelEnum.LABEL_NEED_UPGRADE].text = "[ffffff]升级需要 [-]" + response.NeedMoney + "铜钱";
        labels[(int)BuildingInfoLabelEnum.LABEL_UPGRADE_CD_TIME].text = Utils.GetDurationTimeString2(response.CdTime);

        ltuLevel.Text = System.Convert.ToString(response.Level);
        // Runs last, so the limit label and the button state reflect the response just assigned
        // and the current money.
        checkUpgradeValid();

    }

    /// <summary>
    /// 升级按钮触发功能
    /// </summary>
    private void OnUpgrade()
    {
        if (response != null)
        {
            object money = PlayerManager.instance.GetProperty(Property.money);
            // A missing money property counts as 0.
            long v = money == null ? 0 : Convert.ToInt64(money);

            // 金钱不足
            if (v < response.NeedMoney)
            {
                SceneManager.AddTips("铜钱不足");
            }
            else if (CDTimeManager.instance.CanUseCDTimeByType(Param.CD_TYPE_BUILD_5))
            {
                // Enough money and a usable build CD: a city request of type 1 for this
                // construction type is queued.
                com.think.io.RequestWrapper rw;
                RequestFactory.GetPlayerCityRequest(out rw, 1, response.ConstructType);
                com.think.io.QueueCache.instance.sendRequest(rw);
            }
            else
            {
                // Here the build CD is busy, and the guide points at the CD list. If CDList is
                // null, only the tip below is shown.
                if (cdList.CDList != null)
                {
                    // Takes the first CD entry of type CD_TYPE_ADD_BUILD_6. If its type label
                    // contains "VIP", the guide instead targets the first CD entry and uses a
                    // different message.
                    CDListItemViewScript targetCDListItem = null;
                    foreach (var cdListItem in cdList.CDList)
                    {
                        if (cdListItem.Response.Type == Param.CD_TYPE_ADD_BUILD_6)
                        {
                            targetCDListItem = cdListItem;
                            break;
                        }
                    }
                    if (targetCDListItem != null)
                    {
                        //1新增民夫队
                        GuideItem guideItem = new GuideItem();
                        string label = targetCDListItem.labelType.text;
                        if (!String.IsNullOrEmpty(label) && label.IndexOf("VIP") != -1)
                        {
                            //2民夫volume 增加
                            targetCDListItem = cdList.CDList[0];
                            guideItem.Message = "强行开工";
                        }
                        else
                        {
                            guideItem.Message = "新招民夫";
                        }
                        targetCDListItem.SetTipsByColor(3);

                        //for tips
                        Vector3 systemVec = targetCDListItem.transform.localPosition;
                        // The guide target uses a fixed x of -252, and y is the parent's y plus
                        // the item's own y; for example, parent y 100 and item y -40 give y 60.
                        Vector3 pv = targetCDListItem.transform.parent.localPosition;
                        pv.x = -252;
                        pv.y += systemVec.y;
                        guideView.Target = pv;

                        guideView.GuideItem = guideItem;
                        Utils.SetActive(guideView.gameObject, true);
                        // setUnActiveGuideView is called by name through Invoke and hides the
                        // guide after 3 seconds.
                        Invoke("setUnActiveGuideView", 3f);
                    }
                    else
                    {
                        //2恢复体力
                        foreach (var cdListItem in cdList.CDList)
                        {
                            // With no add-crew entry, every CD item gets tip colour 3 and the
                            // guide targets CDList[0], so the list must not be empty.
                            cdListItem.SetTipsByColor(3);
                        }

                        //for Tips
                        Vector3 systemVec = cdList.CDList[0].transform.localPosition;
                        Vector3 pv = cdList.CDList[0].transform.parent.localPosition;
                        pv.x = -252;
                        pv.y += systemVec.y;
                        guideView.Target = pv;
                        GuideItem guideItem = new GuideItem();
                        guideItem.Message = "恢复体力";
                        guideView.GuideItem = guideItem;
                        Utils.SetActive(guideView.gameObject, true);
                        Invoke("setUnActiveGuideView", 3f);
                    }
                    // The highlight on the CD list background lasts 3 seconds, the same as the
                    // guide timeout.
                    SceneManager.Instance.createHighLight(0, cdList.spriteCDListBackground.transform, 0, 1, 3f);
                }
                // This tip is appended in every busy-CD case, whether or not the CD list exists.
                appendTip("没有空闲的民夫队", 0);
            }
        }
    }

    /// <summary>
    /// 检查是否可以升级
    /// </summary>
    private void checkUpgradeValid()
    {
        //等级限制
        if (response.ConstructType != (byte)BuildingEnum.GuanfuBuilding)
        {
            // Every building except the government building is checked against the government
            // building's level; the government building goes straight to the money check. If no
            // government building is cached, its level counts as 0.
            int gufuLevel = 0;
            if (GameCache.playerCities != null)
            {
                foreach (var item in GameCache.playerCities.ConstructResponseList)
                {
                    if (item.ConstructType == (byte)BuildingEnum.GuanfuBuilding)
                    {
                        gufuLevel = item.Level;
                        break;
                    }
                }
            }
            //主城等级　大于等于　建筑等级　＋　１
            if (response.Level == gufuLevel)
            {
                // A level equal to the government level blocks the upgrade. For example, both at
                // 10 blocks it, while 9 against 10 goes on to the money check.
                setLimit("官府等级不足", true);
                return;
            }
        }
        //金钱限制
        object money = PlayerManager.instance.GetProperty(Property.money);
        long v = money == null ? 0 : Convert.ToInt64(money);
        if (v < response.NeedMoney)
        {
            setLimit("铜钱不足", true);
            return;
        }
        // Both checks passed, so the limit label is cleared and hidden and the upgrade button is
        // enabled.
        setLimit(null, false);
    }

    /// <summary>
    /// Switches the limit label and the upgrade button together; message is not used when isLimit
    /// is false.
    /// </summary>
    private void setLimit(string message, bool isLimit)
    {
        if (isLimit)
        {
            labelLimit.text = message;
            Utils.SetActive(labelLimit.gameObject, true);
            btnUpgrade.setEnable(false);
            btnUpgrade.setState(false);
        }
        else
        {
            labelLimit.text = string.Empty;
            Utils.SetActive(labelLimit.gameObject, false);
            btnUpgrade.setEnable(true);
            btnUpgrade.setState(true);
        }
    }

    private void setUnActiveGuideView()
    {
        Utils.SetActive(guideView.gameObject, false);
    }

    private void OnFunction(int keyEvent)
    {
        // The key is looked up in the current building's functions; an unknown key does nothing.
        FunctionItem functionItem = BuildingItem.GetFunctionItem(keyEvent);
        if (functionItem == null)
        {
            return;
        }

        //如果该功能配置场景不为0，则进入该场景
        if (functionItem.SceneId != 0)
        {
            // A nonzero SceneId loads that scene with this one cached as its parent, then closes
            // this view. The switch still runs afterwards, so one key can both open a scene and
            // send a request.
            SceneManager.CacheParentSceneId = this.SceneId;
            SceneManager.loadScene(functionItem.SceneId);
            this.OnBack();
        }

        switch (keyEvent)
        {
            case (int)BuildingFunctionEnum.BUILDING_FUNCTION_WATER:
                {
                    RequestFactory.SendCureWaterReqeust(0);
                }
                break;
            case (int)ArmyEnum.BUILD_QINGCHAO:
                {
                    com.think.io.RequestWrapper rw;
                    // The two conscription keys send the same request with different arguments: 2
                    // for BUILD_QINGCHAO and 1 for BUILD_XUEZU.
                    RequestFactory.GetConscriptRequest(out rw, 2);
                    com.think.io.QueueCache.instance.sendRequest(rw);
                }
                break;
            case (int)ArmyEnum.BUILD_XUEZU:
                {
                    com.think.io.RequestWrapper rw;
                    RequestFactory.GetConscriptRequest(out rw, 1);
                    com.think.io.QueueCache.instance.sendRequest(rw);
                }
                break;
            default:
                // A key with no scene and no case of its own calls LockFunction.
                if (functionItem.SceneId == 0)
                {
                    SceneManager.Instance.LockFunction();
                }
                break;
        }
    }
}
