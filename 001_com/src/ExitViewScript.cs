/*
 * Runs the exit dialog that can also offer rewards. setExitConfig fills the adviser portrait and
 * tip and keeps the config. Response fills the award slots and uses the player's VIP level to work
 * out how many awards may be picked. SelectionAward, called by each ExitAwardItem, keeps awardIds
 * within that limit. OnExit sends the chosen awardIds with the exit request, then shuts down the
 * SDK, saves chat logs and quits. IsExitDialog is set on start and cleared on back.
 */
using UnityEngine;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.cache.player;
using System.Collections.Generic;

using LitJson;


public class ExitViewScript : SceneViewer
{
    /// <summary>
    /// 活动顾问贴图
    /// </summary>
    public UITexture textureAdviser;

    public UILabel labelAdviserName;
    public UILabel labelDesc;

    public UILabel labelViewInfo;

    private string tip = "请至少放弃一项再继续选择";
    private string tip2 = "[ff0000]请再选择&项再退出";

    public GameObject objQianDao;
    public GameObject objForce;

    public UISprite spriteExitButtonBackground;

    /// <summary>
    /// 0..n
    /// </summary>
    public ExitAwardItem[] Awards;

    private ExitAdviserTipConfig tempExitConfig;

    /// <summary>
    /// All award slots and objQianDao start hidden; Response later reveals only the slots that the
    /// server list fills.
    /// </summary>
    protected override void _OnAwake()
    {
        base._OnAwake();
        if (Awards != null)
        {
            for (int i = 0, len = Awards.Length; i < len; i++)
            {
                Utils.SetActive(Awards[i].gameObject, false);
            }
        }
        if (objQianDao != null)
        {
            Utils.SetActive(objQianDao, false);
        }
    }
    protected override void _OnStart()
    {
        base._OnStart();
        SceneManager.IsExitDialog = true;
    }

    public void setExitConfig(ExitAdviserTipConfig exitConfig, int qianDaoCount)
    {
        if (objQianDao != null)
        {
            Utils.SetActive(objQianDao, true);

        }
        // Moves objForce to x = 0 and keeps its y and z.
        if (objForce != null)
        {
            Vector3 pos = objForce.transform.localPosition;
            pos.x = 0;
            objForce.transform.localPosition = pos;
        }

        // The config is kept for Response. If it is null here, Response loads the ExitConfig text
        // and parses it instead.
        tempExitConfig = exitConfig;
        if (textureAdviser != null)
        {
            try
            {
                if (exitConfig != null)
                {
                    List<ExitAdviserTipConfigItem> list = null;
                    list = exitConfig.adviserTipConfigs;

                    // The adviser is the first entry whose threshold is above qianDaoCount,
                    // falling back to entry 0. dayCount is the gap to that threshold, so threshold
                    // 7 and count 5 give 2.
                    ExitAdviserTipConfigItem temItem = list[0];
                    for (int i = 0, len = list.Count; i < len; i++)
                    {
                        if (qianDaoCount < list[i].adviserQianDaoCount)
                        {
                            temItem = list[i];
                            break;
                        }
                    }
                    int dayCount = temItem.adviserQianDaoCount - qianDaoCount;


                    List<ExitAdviserTipTextConfigItem> list2 = null;
                    list2 = exitConfig.adviserTipTextConfigs;

                    string tipTemplate = null;
                    for (int i = 0, len = list2.Count; i < len; i++)
                    {
                        if (list2[i].days == dayCount)
                        {
                            tipTemplate = list2[i].templete;
                            break;
                        }
                    }
                    // With no exact days match the last text entry is used. An empty text list
                    // throws, and the catch leaves the labels as they were.
                    if (tipTemplate == null)
                    {
                        tipTemplate = list2[list2.Count - 1].templete;
                    }
                    tipTemplate = tipTemplate.Replace("&", temItem.adviserName);
                    if (tipTemplate.IndexOf('%') != -1)
                    {
                        tipTemplate = tipTemplate.Replace("%", System.Convert.ToString(dayCount));
                    }

                    labelDesc.text = tipTemplate;

                    labelAdviserName.text = temItem.adviserName;

                    Material adviserMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
                    Texture2D texture = Utils.LoadTextureAsResource("guide/" + temItem.adviserImage) as Texture2D;
                    adviserMaterial.mainTexture = texture;
                    textureAdviser.material = adviserMaterial;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }

    public override void OnBack()
    {
        base.OnBack();
        SceneManager.IsExitDialog = false;
    }

    /// <summary>
    /// The number of awards the player may pick, set by Response from the VIP table. It is not
    /// reset there, so a player below the first threshold keeps the earlier value, which starts at
    /// 0.
    /// </summary>
    private int checkedNum;

    private MorrowAwardListResponse response;
    public MorrowAwardListResponse Response { set {
            response = value;
            // Earlier picks are dropped because a new award list replaces the old one.
            awardIds.Clear();
            if (tempExitConfig == null)
            {
                string jsStr = global::SceneManager.Instance.versionController.loadText("ExitConfig");
                 tempExitConfig = LitJson.JsonMapper.ToObject<ExitAdviserTipConfig>(jsStr);
            }
            // exitAwardVipLv and exitAwardNum are parallel comma lists. The loop walks the
            // thresholds in order and keeps the count of the last one the VIP level reaches. With
            // levels "0,3,6", nums "1,2,3" and VIP 4, it sets 1, then 2, and stops at 6, so
            // checkedNum is 2.
            string[] vipSz = tempExitConfig.exitAwardVipLv.Trim().Split(new char[] { ',' });
            string[] nums = tempExitConfig.exitAwardNum.Trim().Split(new char[] { ',' });
            labelViewInfo.text = tempExitConfig.exitAwardInfo;
            int vipLv = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
            for (int i = 0, len=vipSz.Length; i < len; i++)
            {
                int vipLvLimit = int.Parse(vipSz[i]);
                if (vipLv < vipLvLimit)
                {
                    break;
                }
                checkedNum = int.Parse(nums[i]);
            }

            if (response.__isset.resourceList)
            {
                // Only the first min(list count, Awards.Length) slots are filled and shown; the
                // rest stay hidden.
                for (int i = 0, len = response.ResourceList.Count, resLen = Awards.Length; i < len && i < resLen; i++)
                {
                    Utils.SetActive(Awards[i].gameObject, true);
                    Awards[i].Response = response.ResourceList[i];
                    // When fewer than two picks are allowed, each checkbox gets this object as its
                    // NGUI radio root, so the awards act as one radio group.
                    if (checkedNum < 2)
                    {
                        Awards[i].checkbox.radioButtonRoot = gameObject.transform;
                    }
                }
                
            }
        } }

    /// <summary>
    /// The award ids chosen for the exit request. SelectionAward fills this list and Response
    /// clears it.
    /// </summary>
    private List<int> awardIds = new List<int>();
    private void OnExit()
    {
        RequestFactory.sendExitGameRequest(awardIds);
        AndroidGameSdk.exitSdk();
        ChatManager.instance.AllFriendChatLogSave(); // 退出保存聊天记录
        UnityEngine.Application.Quit();
    }

    /// <summary>
    /// A pick is added while fewer than checkedNum are chosen. At the limit with checkedNum 1, the
    /// new id replaces the single pick and every filled slot's highlight is set to match. With any
    /// other limit, including 0, the tick is undone and a tip is shown. Unticking removes the id.
    /// The button sprite then compares the count with the server's response.CheckedNum, not with
    /// checkedNum.
    /// </summary>
    internal void SelectionAward(ExitAwardItem exitAwardItem, bool isActivate)
    {
        if (isActivate)
        {
            if (awardIds.Count < checkedNum)
            {
                awardIds.Add(exitAwardItem.Response.Award_id);
                // 启用选中态
                exitAwardItem.SetSelectionState(true);
            }
            else
            {
                if (checkedNum == 1)
                {
                    awardIds[0] = exitAwardItem.Response.Award_id;

                    for (int i=0,len= Awards.Length; i < len; i++)
                    {
                        if (Awards[i].Response != null)
                        {
                            if (Awards[i].Response.Award_id != exitAwardItem.Response.Award_id)
                            {
                                Awards[i].SetSelectionState(false);
                            }
                            else
                            {
                                Awards[i].SetSelectionState(true);
                            }
                        }
                    }

                }
                else
                {
                    // Clearing isChecked undoes the refused tick before the tip appears.
                    exitAwardItem.checkbox.isChecked = false;
                    // 禁用 弹个tip
                    AddViewTip2(Param.OTHER_Tip2, gameObject, tip);
                    return;
                }
            }
        }
        else
        {
            // List.Remove does nothing for an id that was never added, such as a pick refused at
            // the limit.
            if (exitAwardItem.Response != null)
            {
                awardIds.Remove(exitAwardItem.Response.Award_id);
            }
            exitAwardItem.SetSelectionState(false);
        }
        // 换背景颜色
        spriteExitButtonBackground.spriteName = awardIds.Count < response.CheckedNum ? "20752" : "20751";
    }
}
