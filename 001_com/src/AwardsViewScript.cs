/*
 * Lists the award entries cached in GameCache.awards as buttons and, when a cooldown label is
 * present, keeps that label in step with cooldown updates of type 12. Init rebuilds the table from
 * the cache each time it is called and closes the view when there is nothing to list. Each button
 * sends an award menu request with its award type. While a cooldown runs, the label shows the
 * remaining time and the parent is asked to drop its award highlight. At zero, if an award of type
 * 1 exists, the label shows a claimable text and the parent is asked to add the highlight.
 */
using com.think.data.cache;
using com.think.data.cache.cd;
using com.think.messages;
using Think;
using UnityEngine;

public class AwardsViewScript : SceneViewer, IUpdater, ICDUpdater
{
    public GameObject prefabAwardItem;
    public UITable table;
    public UILabel labelAwardCd;
    public GameObject itemRoot;
    public GameObject mParnt;

    protected override void _OnStart()
    {
        base._OnStart();
        // The CD listener is registered only when the cooldown label is present, and unregistered
        // under the same condition in OnBack (which Init calls when there are no awards).
        if (labelAwardCd != null)
        {
            CDTimeManager.instance.regist(this);
        }
        Init();
    }

    public override void OnBack()
    {
        if (labelAwardCd != null)
        {
            CDTimeManager.instance.unregist(this);
        }
        base.OnBack();
    }

    /// <summary>
    /// Overridden with no body; cooldown updates come through the CDTimeManager registration made
    /// in _OnStart and removed in OnBack.
    /// </summary>
    protected override void registUpdateListener()
    {
    }

    protected override void unregistUpdateListener()
    {
    }

    /// <summary>
    /// While a cooldown label is present, focus is not passed to the base class.
    /// </summary>
    public override void setFocus()
    {
        if (labelAwardCd == null)
        {
            base.setFocus();
        }
    }

    /// <summary>
    /// Nothing happens without itemRoot. Old rows are counted once and then destroyed; Destroy
    /// takes effect after the frame, so the child count stays stable during the loop. Each new row
    /// takes its icon, name, key event (Award_type) and FunctionNotify id from one cached award.
    /// </summary>
    public void Init()
    {
        if (itemRoot != null)
        {
            if (table.transform.GetChildCount() > 0)
            {
                for (int i = 0, length = table.transform.GetChildCount(); i < length; i++)
                {
                    GameObject go = table.transform.GetChild(i).gameObject;
                    Utils.SetActive(go, false);
                    Destroy(go);
                }
            }
            if (GameCache.awards != null && GameCache.awards.Count > 0)
            {
                foreach (AwardMenuResponse item in GameCache.awards)
                {
                    GameObject inst = Utils.getInst(table.gameObject, prefabAwardItem);

                    UISlicedSprite sprite = inst.GetComponentInChildren<UISlicedSprite>();
                    if (sprite)
                        sprite.spriteName = System.Convert.ToString(item.Icon);
                    UILabel label = inst.GetComponentInChildren<UILabel>();
                    if (label)
                        label.text = item.Award_name;
                    UIButtonEventScript buttonScript = inst.GetComponent<UIButtonEventScript>();
                    buttonScript.functionName = "OnAward";
                    buttonScript.receiver = gameObject;
                    buttonScript.keyEvent = item.Award_type;

                    FunctionNotify fn = inst.GetComponent<FunctionNotify>();
                    fn.FunctionId = item.Opration_id;
                }
                table.Reposition();
            }
            else
            {
                // An empty or missing award cache closes the view, which also unregisters the
                // cooldown listener.
                OnBack();
            }
        }
    }

    private void OnAward(int keyEvent)
    {
        // The award type is sent as a byte.
        RequestFactory.SendAwardMenuRequest((byte)keyEvent);
    }

    #region IUpdater 成员

    /// <summary>
    /// Only CD items are handled, and each is cast to CDTimeItem. For UPDATE with type 12, a
    /// positive CdTime shows the formatted time in the cooldown colour. A zero CdTime shows the
    /// claimable text if any cached award has type 1, and otherwise hides the label. ADD with type
    /// 12 skips the time check and goes straight to the award-type test.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.CD)
        {
            if (type == UpdateType.UPDATE)
            {
                CDTimeItem newItem = item as CDTimeItem;
                if (newItem.Response.Type == 12 && newItem.Response.CdTime > 0 && labelAwardCd != null)
                {
                    Utils.SetActive(labelAwardCd.gameObject, true);
                    labelAwardCd.text = Utils.GetDurationTimeString(newItem.Response.CdTime);
                    labelAwardCd.color = Color_.GetCdColor(newItem.Response.Color);
                    // DontRequireReceiver keeps SendMessage from reporting an error when the
                    // parent has no such method.
                    mParnt.SendMessage("CloseAwardLight", SendMessageOptions.DontRequireReceiver);
                }
                else if (newItem.Response.Type == 12 && newItem.Response.CdTime == 0 && labelAwardCd != null)
                {
                    if (GameCache.awards != null)
                    {
                        foreach (AwardMenuResponse item2 in GameCache.awards)
                        {
                            if (item2.Award_type == 1)
                            {
                                Utils.SetActive(labelAwardCd.gameObject, true);
                                labelAwardCd.text = "可领取";
                                mParnt.SendMessage("AddAwardLight", SendMessageOptions.DontRequireReceiver);
                                labelAwardCd.color = Color.green;
                                // Returns at the first award of type 1, so the label is hidden
                                // only when none matches.
                                return;
                            }
                        }
                    }
                    Utils.SetActive(labelAwardCd.gameObject, false);
                }
            }
            else if (type == UpdateType.ADD)
            {
                CDTimeItem newItem = item as CDTimeItem;
                if (newItem.Response.Type == 12 && labelAwardCd != null)
                {
                    if (GameCache.awards != null)
                    {
                        foreach (AwardMenuResponse item2 in GameCache.awards)
                        {
                            if (item2.Award_type == 1)
                            {
                                Utils.SetActive(labelAwardCd.gameObject, true);
                                labelAwardCd.text = "可领取";
                                mParnt.SendMessage("AddAwardLight", SendMessageOptions.DontRequireReceiver);
                                labelAwardCd.color = Color.green;
                                return;
                            }
                        }
                    }
                    Utils.SetActive(labelAwardCd.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// Same rules as the UPDATE branch of UpdateItem, but the loop ends after the first CD item in
    /// the list, so later CD items are not looked at, even those of type 12.
    /// </summary>
    public void UpdateItemList(System.Collections.Generic.List<IUpdateItem> items)
    {
        foreach (IUpdateItem item in items)
        {
            if (item.GetUpdateItemType() == UpdateItemType.CD)
            {
                CDTimeItem newItem = item as CDTimeItem;
                if (newItem.Response.Type == 12 && newItem.Response.CdTime > 0 && labelAwardCd != null)
                {
                    Utils.SetActive(labelAwardCd.gameObject, true);
                    labelAwardCd.text = Utils.GetDurationTimeString(newItem.Response.CdTime);
                    labelAwardCd.color = Color_.GetCdColor(newItem.Response.Color);
                    mParnt.SendMessage("CloseAwardLight", SendMessageOptions.DontRequireReceiver);
                }
                else if (newItem.Response.Type == 12 && newItem.Response.CdTime == 0 && labelAwardCd != null)
                {
                    if (GameCache.awards != null)
                    {
                        foreach (AwardMenuResponse item2 in GameCache.awards)
                        {
                            if (item2.Award_type == 1)
                            {
                                Utils.SetActive(labelAwardCd.gameObject, true);
                                labelAwardCd.text = "可领取";
                                mParnt.SendMessage("AddAwardLight", SendMessageOptions.DontRequireReceiver);
                                labelAwardCd.color = Color.green;
                                return;
                            }
                        }
                    }
                    Utils.SetActive(labelAwardCd.gameObject, false);
                }
                return;
            }
        }
    }

    #endregion
}
