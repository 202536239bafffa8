/*
 * Shows one ordnance bag entry as a draggable item and lets one item consume another when it is
 * dropped on it. OnDrop runs on the receiving item. It applies the exclusive rules, picks the kept
 * item and the consumed item, and fills the confirm text from tip. It then opens a dialog that
 * answers by name through SendRequest or OnCanelHeCheng. delItem and the save fields carry
 * OnDrop's decision to those callbacks, so OnDrop must run before either of them.
 */
using System;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;
public class WeiPaiItemInfoScript : DraggableItem,IDroppable
{
	public GameObject parentViewer;
	public UILabel labelName;
	public UILabel labelLv;
	public UISprite spriteIcon;
    /// <summary>
    /// Set by OnDrop so that the press that can follow a drop is not forwarded; that press and both
    /// dialog callbacks clear it.
    /// </summary>
    private bool isDop;
    private WeiPaiItemCellScript cellview;
	private OrdnanceBagResponse response;
    public WeiPaiItemCellScript CellViewer
    {
        get { return cellview; }
        set
        {
            cellview = value;
        }
    }
	public OrdnanceBagResponse Response
	{
		get{return response;}
		set{
			response = value;
			Init();
		}
	}
	/// <summary>
	/// True when both entries share an attribute-map key; for example, keys {1, 3} and {3, 5} share
	/// 3. False when this item has no response or either map is null, and the argument itself must
	/// not be null.
	/// </summary>
	public bool IsFindType(OrdnanceBagResponse response)
	{
		if(this.response != null && this.response.OrdnanceDetail.AttributeMap != null && response.OrdnanceDetail.AttributeMap != null)
		{
			
			foreach(byte key1 in this.response.OrdnanceDetail.AttributeMap.Keys)
			{
				foreach(byte key in response.OrdnanceDetail.AttributeMap.Keys)
				{
					if(key1 == key)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// isDop is cleared either way, so only one press after a drop is swallowed.
	/// </summary>
	private void OnPressWeiPaiItem()
	{
        if(response != null && !isDop)
            parentViewer.SendMessage("OnPressWeiPaiItem", this.response, SendMessageOptions.DontRequireReceiver);
        isDop = false;
	}

    private void OnDragEnd()
    {

    }

    /// <summary>
    /// After OnDrop this always ends up as the dragged item, which SendRequest destroys or
    /// OnCanelHeCheng puts back.
    /// </summary>
    private WeiPaiItemInfoScript delItem;
    
    /// <summary>
    /// OnDrop pairs the markers CN, TN and EN with the kept item's name, the consumed item's name
    /// and the experience gained.
    /// </summary>
    private string tip = "[[&[-]] 将吞噬[[$[-]],获得@经验";
    private string CN = "&";
    private string TN = "$";
    private string EN = "@";

    /// <summary>
    /// Confirm handler of OnDrop's dialog. It sends the request built from the save fields, turns
    /// the collider of the dragged item's old cell back on so that cell accepts drops again, then
    /// destroys the dragged item's view.
    /// </summary>
    private void SendRequest()
    {
        isDop = false;
        /**吞噬卦象*/
        RequestFactory.SendPlayerOrdnanceRequest(2, 0, saveId, (byte)saveIndex, 0, false, (byte)saveType, saveGeneralId);
        if ((bool)delItem.CellViewer)
        {
            BoxCollider box = delItem.CellViewer.GetComponent<BoxCollider>();
            if ((bool)box)
            {
                box.enabled = true;
            }
        }
        Destroy(delItem.gameObject);
    }
    /// <summary>
    /// Cancel handler, also called directly by OnDrop for refused drops: shows delItem again, since
    /// OnDrop hid it before asking, and snaps it back into its cell.
    /// </summary>
    private void OnCanelHeCheng()
    {
        
        isDop = false;
        Utils.SetActive(delItem.gameObject, true);
        delItem.backToCell();
        
    }
    public void backToCell()
    {
        if (cellview != null)
        {
            transform.parent = cellview.transform;
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Set by OnDrop: the dragged instance id, plus this item's slot index, container type and
    /// general id.
    /// </summary>
    private int saveId;
    private int saveIndex;
    private int saveType;
    private int saveGeneralId;
    private void Init()
    {
        bool vis = response != null;
        NGUITools.SetActive(labelName.gameObject, vis);
        NGUITools.SetActive(spriteIcon.gameObject, vis);
		
        if (vis)
        {
            labelName.text = response.OrdnanceDetail.Name;
            // The level label is hidden for container type 1.
            Utils.SetActive(labelLv.gameObject, response.ContainerType != 1);
            labelLv.text = "Lv." + response.OrdnanceDetail.Level;
            labelLv.color = labelName.color = Color_.GetTraitColor(response.OrdnanceDetail.Trait);
            spriteIcon.spriteName = Convert.ToString(response.OrdnanceDetail.IconId);
        }
    }
	
	private void callAddOrandnce()
	{
		if(parentViewer != null)
		{
			parentViewer.SendMessage("callAddOrandnce", SendMessageOptions.DontRequireReceiver);
		}
	}
    
    /// <summary>
    /// The colliders under the last hit are only logged; the item always returns to its cell, and
    /// merging is left to OnDrop on the receiving item.
    /// </summary>
    protected override void Drop()
    {
        Logger.Info("WeiPaiItemInfoScript::::::Drop" + UICamera.lastHit.collider + " / " + Time.time);
        Collider collider = UICamera.lastHit.collider;
        WeiPaiItemCellScript pcs = collider == null ? null : collider.GetComponent<WeiPaiItemCellScript>();
        WeiPaiItemInfoScript pis = collider == null ? null : collider.GetComponent<WeiPaiItemInfoScript>();
        Logger.Log("pids=" + pis + " / picvs=" + pcs + " / " + Time.time);
        backToCell();
    }

    public void OnDrop(GameObject go)
    {
        Logger.Info("WeiPaiItemInfoScript::::::OnDrop" + Time.time);
        isDop = true;
        WeiPaiItemInfoScript pis = go.GetComponent<WeiPaiItemInfoScript>();

        if (pis)
        {
            /**拖拽的 是不是专属卦象 点击卦象的 是不是专属*/
            if ((pis.Response.OrdnanceDetail.__isset.exclusive_general && !response.OrdnanceDetail.__isset.exclusive_general)
                || (!pis.Response.OrdnanceDetail.__isset.exclusive_general && response.OrdnanceDetail.__isset.exclusive_general))
            {
                /**专属卦象只能和专属卦象*/
                SceneManager.Instance.AddTips("专属卦象只能吞噬专属卦象");
                // The condition is an exclusive-or of the two flags, so a drop that mixes an
                // exclusive item with an ordinary one is refused.
                delItem = pis;
                OnCanelHeCheng();
                return;
            }
            else
                if (pis.Response.__isset.ordnanceDetail && pis.Response.OrdnanceDetail.__isset.exclusive_general)
                {
                    if (response.OrdnanceDetail.__isset.exclusive_general)
                    {
                        /**拖拽到空格*/
                        if (response.ContainerType == 2)
                        {
                            // Into container 2, only a dragged item with GeneralId 0 whose general
                            // list contains this slot's general id may go. It is sent to slot 8,
                            // which the package view keeps apart from ordinary empty body slots.
                            if (pis.Response.GeneralId == 0 && pis.Response.OrdnanceDetail.Exclusive_general.Count > 0)
                            {
                                if (!pis.Response.OrdnanceDetail.Exclusive_general.Contains(response.GeneralId))
                                {
                                    SceneManager.Instance.AddTips("此专属卦象不适合该武将");
                                    delItem = pis;
                                    OnCanelHeCheng();
                                }
                                else
                                {
                                    RequestFactory.SendPlayerOrdnanceRequest(2, 0, pis.Response.InstanceId, 8, 0, false, 2, pis.Response.GeneralId);
                                }
                            }
                            else
                            {
                                delItem = pis;
                                OnCanelHeCheng();
                            }
                            return;
                        }
                    }
                    else
                    {
                        SceneManager.Instance.AddTips("专属卦象只能吞噬专属卦象");
                        delItem = pis;
                        OnCanelHeCheng();
                        return;
                    }
                }
                else
                    if (response.__isset.ordnanceDetail && response.OrdnanceDetail.__isset.exclusive_general)
                    {
                        if (pis.response.ContainerType == 2 || (pis.response.ContainerType == 0 && response.ContainerType == 2))
                        {
                            delItem = pis;
                            OnCanelHeCheng();
                            return;
                        }
                    }
            WeiPaiItemInfoScript targetPis = null;
            // Trait decides the kept item (targetPis), and trait 7 never wins. Example: this item
            // at trait 4 against a dragged item at trait 2 or 7 keeps this item.
            if (response.OrdnanceDetail.Trait != 7 && (response.OrdnanceDetail.Trait > pis.response.OrdnanceDetail.Trait || pis.response.OrdnanceDetail.Trait == 7))
            {
                targetPis = this;
                delItem = pis;
            }
            else if (response.OrdnanceDetail.Trait == pis.response.OrdnanceDetail.Trait)
            {
                if (response.OrdnanceDetail.Trait == 7)
                {
                    SceneManager.Instance.AddTips(response.OrdnanceDetail.Name + "不能合成");
                    pis.Back();
                    return;
                }
                else
                    if (pis.response.OrdnanceDetail.AttributeMap.Keys.Count > response.OrdnanceDetail.AttributeMap.Count || (pis.response.OrdnanceDetail.Level >= response.OrdnanceDetail.Level && pis.response.OrdnanceDetail.AttributeMap.Keys.Count == response.OrdnanceDetail.AttributeMap.Count)
                )
                    {
                        // Equal traits: more attribute keys wins, then an equal or higher level
                        // favours the dragged item. Example: both at trait 3 with 2 keys and level
                        // 5, so the dragged item is kept.
                        targetPis = pis;
                        delItem = this;
                    }
                    else
                    {
                        targetPis = this;
                        delItem = pis;
                    }
            }
            else
            {
                targetPis = pis;
                delItem = this;
            }
            // The experience shown is the consumed item's Exp plus its Initial_exp. Each name is
            // prefixed with its trait colour and ']' to close the bracket markup in tip.
            string[] key = { CN, TN, EN };
            string[] value1 = { Utils.ColorToStringBy16(Color_.GetTraitColor(targetPis.response.OrdnanceDetail.Trait)) + "]" + targetPis.response.OrdnanceDetail.Name,
Utils.ColorToStringBy16(Color_.GetTraitColor(delItem.response.OrdnanceDetail.Trait)) + "]" + delItem.response.OrdnanceDetail.Name,
Convert.ToString(delItem.response.Exp+delItem.response.OrdnanceDetail.Initial_exp)};
            string info = Utils.replace(tip, key, value1);
            // Keeping the dragged item over one in container 2 is refused if another body item
            // already shares an attribute key with it.
            if (targetPis.Response.InstanceId == pis.Response.InstanceId && delItem.Response.ContainerType == 2)
            {
                OrdnanceBagResponse resp = CellViewer.ParentViewer.IsFindType(targetPis.Response, delItem.Response);
                if(resp!= null && resp.InstanceId != delItem.response.InstanceId)
                {
                    SceneManager.Instance.AddTips("已经装备同类型卦象");
                    pis.Back();
                    return;
                }
            }

            /**等级*/
            if (targetPis.Response.OrdnanceDetail.Upgrade_exp == 0)
            {
                SceneManager.Instance.AddTips("等级已达上限");
                targetPis.Back();
                return;
            }

            // Either branch leaves saveIndex at this item's Index and delItem at the dragged item.
            if (delItem.Response.InstanceId == pis.Response.InstanceId)
            {
                saveIndex = targetPis.Response.Index;
            }
            else
            {
                saveIndex = delItem.response.Index;
                delItem = targetPis;
            }

            saveId = pis.Response.InstanceId;
            saveType = Response.ContainerType;
            saveGeneralId = Response.GeneralId;
          

            // The dragged item stays hidden until the dialog answers.
            Utils.SetActive(delItem.gameObject, false);
            DialogManager.instance.OpenDialog(info, gameObject, "SendRequest", "OnCanelHeCheng");
        }
    }
}
