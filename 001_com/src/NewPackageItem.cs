/*
 * Holds two slot widgets for package items. NewPackageItem is a draggable icon placed in a body
 * cell. Setting its Response redraws the icon, the stack count and the upgrade mark, and checking
 * it sends the widget itself to MParnt through SendMessage. NewPackageItem_Bag is one slot of the
 * bag grid, showing name, level and either strengthen level or count, together with a lock state.
 * Selecting it sends its BagResponse to MParnt, or sends a request when the slot is locked and
 * empty.
 */
using System;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.messages;
using com.think.data.cache.package;

public class NewPackageItem : DraggableItem, IDroppable
{
    /// <summary>
    /// MParnt must be set before a drawable Response, because Init reads MParnt.transform.
    /// </summary>
    public GameObject MParnt { get; set; }
    public  UISprite icon;
    public  UISprite upgrade;
    public  UILabel num;
    private BagResponse response;
    private String functionName = "OnActivatePackageItem";
    public String FunctionName
    {
        get { return functionName; }
        set { functionName = value; }
    }
    public BagResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }
    private void Init()
    {
        // Nothing is drawn unless there is an item with Nums above 0 and an ItemDetail. In any
        // other case the previous visuals are left as they were, not hidden.
        if (response != null&&response.Nums>0&&response.ItemDetail!=null)
        {
            this.icon.spriteName = Convert.ToString(this.response.ItemDetail.IconID);
            Utils.SetActive(this.icon.gameObject, true);
            // The count shows only for stacks: Nums 3 shows "3", while Nums 1 hides the label.
            if (response.Nums > 1)
            {
                Utils.SetActive(num.gameObject, true);
                this.num.text = Convert.ToString(this.response.Nums);
            } 
			else
			{
				Utils.SetActive(this.num.gameObject, false);
			}
			UICheckbox check = this.gameObject.GetComponent<UICheckbox>();
			// With MParnt as the radio root, all checkboxes under that parent act as one group.
			check.radioButtonRoot = MParnt.transform;
			// The upgrade mark shows only for an item worn by a general, meaning GeneralID is not
			// 0, whose detail allows upgrading.
			Utils.SetActive(upgrade.gameObject, response.GeneralID!=0 && response.ItemDetail.IsUpgrade);
        }
	}

    private void OnActivate(bool isChecked)
    {
		// Only the change to checked is reported. Unchecking sends nothing.
		if(isChecked && MParnt!=null)
		{
			MParnt.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
    }

    protected override void Drop()
    {
        Collider collider = UICamera.lastHit.collider;
        // A drop that lands on neither a cell script nor a data script sends the item back through
        // Back().
        PackageItemCellViewScript pics = collider == null ? null : collider.GetComponent<PackageItemCellViewScript>();
        PackageItemDataViewScript picds = collider == null ? null : collider.GetComponent<PackageItemDataViewScript>();
        if (pics == null && picds == null)
        {
            Back();
        }
    }
    public void OnDrop(GameObject go)
    {
    }
}

/// <summary>
/// 背包中的某个物品对象
/// </summary>
public class NewPackageItem_Bag : DraggableItem
{
    public UILabel labelName;
    public UILabel labelLv;
    public UILabel labelIntensifyLevel;
    public UISprite spriteIcon;
    public UILabel labelLock;
    public UISprite spriteLock;
    public short BagIndex { get; set; }
    public GameObject MParnt { get; set; }
    private BagResponse response;
    private String functionName = "OperationItem";
    private String icon_background = "background";
    /// <summary>
    /// The &amp; is replaced with RequiredLevel by Utils.replace, so level 30 gives the colored
    /// label followed by "30".
    /// </summary>
    private String str_lv = "[a97d44]等级[-]  &";
    private String key = "&";
    /// <summary>
    /// The slot starts locked, but the lock visuals only update when IsLock is assigned.
    /// </summary>
    private bool isLock = true;
    public String FunctionName
    {
        get { return functionName; }
        set { functionName = value; }
    }
    public BagResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            // A null item hides the texts and shows the background icon. Any non-null item also
            // unlocks the slot.
            SetActivate(!(response == null));
            if (response != null)
            {
                IsLock = false;
                labelName.text = response.ItemDetail.GoodsName;
                labelName.color = Color_.GetTraitColor(response.ItemDetail.Trait);
                labelLv.text = Utils.replace(str_lv, key, Convert.ToString(response.ItemDetail.RequiredLevel));
                // Equipment, Type 1, shows its strengthen level; other items show their count, for
                // example Nums 5 gives "X5".
                if (response.Type == 1)
                {
                    labelIntensifyLevel.text = response.ItemDetail.IntensifyLvl;
                }
                else
                {
                    labelIntensifyLevel.text = "X" + response.Nums;
                }
                spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
            }
        }
    }

    /// <summary>
    /// 是否锁
    /// </summary>
    public bool IsLock
    {
        get
        {
            return isLock;
        }
        set
        {
            isLock = value;
            //锁着
            if (isLock)
            {
                Utils.SetActive(spriteIcon.gameObject, false);
                Utils.SetActive(spriteLock.gameObject, true);
                Utils.SetActive(labelLock.gameObject, true);
            }
            else
            {
                Utils.SetActive(spriteIcon.gameObject, true);
                Utils.SetActive(spriteLock.gameObject, false);
                Utils.SetActive(labelLock.gameObject, false);
                // An unlocked empty slot shows the background sprite, while an unlocked slot
                // holding an item keeps its icon.
                if (response == null)
                {
                    spriteIcon.spriteName = icon_background;
                }
            }
        }
    }

    private void SetActivate(bool isActivate)
    {
        Utils.SetActive(labelName.gameObject, isActivate);
        Utils.SetActive(labelLv.gameObject, isActivate);
        Utils.SetActive(labelIntensifyLevel.gameObject, isActivate);
        if (!isActivate)
        {
            spriteIcon.spriteName = icon_background;
        }
        SkipDragSelf = isActivate;
    }


    /// <summary>
    /// 激活 选择
    /// </summary>
    private void OnSelection()
    {
        // With an item, its BagResponse goes to MParnt's functionName. An empty locked slot sends
        // op code 7 with its BagIndex, and an empty unlocked slot does nothing.
        if (MParnt != null)
        {
            if (response != null)
            {
                MParnt.SendMessage(functionName, response, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if (IsLock)
                {
                    RequestFactory.GetPackageOperation(7, 0, 0, this.BagIndex,-1);
                }
            }
        }
    }
}
