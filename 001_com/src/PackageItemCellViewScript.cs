/*
 * A single bag or equipment slot that can be empty, hold an item view, or show as locked. Setting
 * Response with an entry reuses or instantiates a PackageItemDataViewScript child and links it to
 * this cell and to PackageViewer. A null entry destroys that child. While a child is present, this
 * cell's own checkbox and collider are off, and emptying the cell turns them on again. A checked
 * cell is reported to PackageViewer by message. Items dropped here are checked and turned into
 * equip or unequip requests, and wear enforces the weapon class rule.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.data.rule;
using com.think.messages;
using com.think.data.cache.package;

/// <summary>
/// @brief 武将物品格子视图 
/// </summary>
public class PackageItemCellViewScript : DroppableItem
{
    public UISprite sprite;             //! 背包图标
    public UISprite spriteSelectionItem;   //选中装备时光效

    private PackageViewScript packageViewer;

	public UICheckbox checkBox;         //! 格子选中控件

    /// <summary>
    /// @brief 格子索引 
    /// </summary>
    [HideInInspector]
    public int Index { get; set; }

    [HideInInspector]
    public byte ItemType { get; set; }

    [HideInInspector]
    public UITable Table { get; set; }

    /// <summary>
    /// Name of the method PackageViewer receives by SendMessage when this cell is checked.
    /// </summary>
    private string functionName = "OnActivatePackageItem";
    [HideInInspector]
    public string FunctionName
    {
        get
        {
            return functionName;
        }
        set
        {
            functionName = value;
        }
    }

    /// <summary>
    /// @brief 绑定包裹显示器 
    /// @param value : 一个包裹视图 
    /// </summary>
    [HideInInspector]
    public PackageViewScript PackageViewer
    {
        get
        {
            return packageViewer;
        }
        set
        {
            packageViewer = value;
			// The checkbox's radio root becomes the package view's transform, so checkboxes under
			// that view act as one radio group.
			if(checkBox != null)
				this.checkBox.radioButtonRoot = packageViewer.transform;
        }
    }

    private void Awake()
	{
		// Falls back to a checkbox on this object when none was assigned.
		if(this.checkBox == null)
		{
			this.checkBox = GetComponent<UICheckbox>();
		}
    }

    private bool isLock = false;
    public bool IsLock
    {
        get
        {
            return isLock;
        }
        // Setting IsLock swaps the background between the lock and normal sprites. SetSpriteName
        // stores the flag without swapping the sprite.
        set 
        {
            isLock = value;
            refresh();
        }
    }
    readonly string SPRITE_BACKGROUND_LOCK = "lock";
    readonly string SPRITE_BACKGROUND = "background";
    private void refresh()
    {
        if (this.sprite != null)
        {
            this.sprite.spriteName = isLock ? SPRITE_BACKGROUND_LOCK : SPRITE_BACKGROUND;
        }
    }

    private PackageItemDataViewScript pidvs;
	[HideInInspector]
	public BagResponse Response
	{
		set
		{
			BagResponse r = value;
			
			// A null entry empties the cell. Otherwise an existing child is updated in place or a
			// new one is created. CellViewer and PackageViewer are set before Response because the
			// child's Init reads the cell's ItemType and the package view.
			if(r == null)
			{
				dataViewer = null;
			}
			else if(pidvs != null)
			{
				pidvs.Response = r;
			}
			else 
			{
                GameObject pidvsCell = Utils.getInst(this.gameObject, PrefabComponentManager.instance.GetPrefabComponent(40180));
                PackageItemDataViewScript dataView = pidvsCell.GetComponent<PackageItemDataViewScript>();
				
				dataView.PackageViewer = PackageViewer;
				dataView.CellViewer = this;
				dataView.Response = r;
				
				dataViewer = dataView;
			}
		}
	}

	public void OpenLight()
	{
		// Only cells with ItemType 1 flash. The highlight alpha goes to 0 if it was 1, and to 1
		// otherwise, and the saved value is put back after 0.3 seconds.
		if (ItemType == 1)
		{
			if(spriteSelectionItem != null)
			{
				saveSpriteSelectionItemAlpha =spriteSelectionItem.alpha; 
				spriteSelectionItem.alpha = spriteSelectionItem.alpha == 1 ? 0 : 1;

				Invoke("CloseItemLight", 0.3f);
			}
		}
	}

    private float saveSpriteSelectionItemAlpha;
    private void CloseItemLight()
	{
		spriteSelectionItem.alpha = saveSpriteSelectionItemAlpha;

	}

	[HideInInspector]
	public PackageItemDataViewScript dataViewer
	{
		get
		{
            return this.pidvs;
		}
		set
		{
			PackageItemDataViewScript newV = value;
            // Clearing destroys the old child at once with DestroyImmediate.
            if (newV == null && this.pidvs != null)
			{
                Utils.SetActive(pidvs.gameObject, false);
                Object.DestroyImmediate(pidvs.gameObject);
			}
            pidvs = newV;
			
            // An occupied cell switches off its own checkbox and collider, and an empty one
            // switches them on.
            SetActive(pidvs == null);
		}
	}
	
	/// <summary>
	/// 设置背景图
	/// </summary>
	/// <param name="spriteName"></param>
	/// <param name="isLock"></param>
    public void SetSpriteName(string spriteName, bool isLock)
	{
        this.isLock = isLock;
		if (sprite != null)
		{
            sprite.spriteName = spriteName;
		}
	}

    public void hightLight()
    {
        if (this.checkBox && this.checkBox.checkSprite)
        {
            this.checkBox.checkSprite.alpha = 1;
        }
    }
    private void SetActive(bool isActive)
    {
        // The checkbox is unchecked each time occupancy changes.
        this.checkBox.isChecked = false;

        this.checkBox.enabled = isActive;
        BoxCollider bc = this.gameObject.GetComponent<BoxCollider>();
        bc.enabled = isActive;
    }

	//点击
	private void OnActivate(bool isChecked)
	{
		// Only a checked event reaches the package view, with this cell passed as the argument.
		if (isChecked && PackageViewer != null)
		{
            PackageViewer.gameObject.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}

    protected override void doDrop(DraggableItem dragItem)
    {
        Logger.Info("PackageItemCellViewScript::::::doDrop" + Time.time);
        if (PackageViewer != null)
        {
            PackageViewer.SendMessage("CallbackNotify", SendMessageOptions.DontRequireReceiver);
        }

        PackageItemDataViewScript PIDV = dragItem.GetComponent<PackageItemDataViewScript>();
        if (PIDV != null && PIDV.IsDragging)
        {
            //! 如果装备是已穿戴的装备不允许操作
            if (PIDV.CellViewer.ItemType % 100 == ItemType % 100 || PIDV.Response.Type == 0)
            {
                // A drop from the same kind of list goes back. ItemType is taken modulo 100, so
                // 101 and 1 count as the same kind. Entries of Type 0 also go back.
                dragItem.Back();
                return;
            }

            //! 拖入装备列表
            if (ItemType == (byte)EventKey.Package_Equip || ItemType == 101)
            {
                //! 判断等级是符合装备条件
                if (packageViewer.currentGeneral != null && packageViewer.currentGeneral.Level >= PIDV.Response.ItemDetail.RequiredLevel)
                {
                    // Equipping needs a selected general whose level is at least the item's
                    // RequiredLevel. If wear sends the request, the dragged view is destroyed; on
                    // a class mismatch it goes back.
                    if (wear(PIDV.Response, packageViewer.currentGeneral))
                    {
                        Utils.SetActive(dragItem.gameObject, false);
                        Destroy(dragItem.gameObject);
                    }
                    else
                    {
                        dragItem.Back();
                    }                
                }
                else
                {
                    SceneManager.Instance.AddTips("等级不够");
                    dragItem.Back();
                }
            }
            //! 拖入背包列表
            else if (ItemType == (byte)EventKey.Package_Backpack || ItemType == 100)
            {
                // Unequipping needs a free bag slot, meaning fewer bag entries than
                // PackageManager.PlayerBagUnLoackMaxNum.
                int bagNum = PackageManager.instance.piPack.Bags.Count;
                if (bagNum < PackageManager.PlayerBagUnLoackMaxNum)
                {
                    RequestFactory.GetPackageOperation(2, packageViewer.currentGeneral.General_id, PIDV.Response.InstanceID, PIDV.Response.Index, -1);

                    // The source cell clears its child, which destroys the dragged view. A view
                    // with no cell is destroyed directly.
                    PackageItemCellViewScript PICVS = PIDV.CellViewer;
                    if (PICVS != null)
                    {
                        PICVS.dataViewer = null;
                    }
                    else
                    {
                        Utils.SetActive(dragItem.gameObject, false);
                        Destroy(dragItem.gameObject);
                    }
                }
                else
                {
                    SceneManager.Instance.AddTips("背包已满");
                    dragItem.Back();
                }
            }
        }
    }

    /// <summary>
    /// 穿戴
    /// </summary>
    /// <param name="item">装备</param>
    /// <param name="general">武将</param>
    /// <returns></returns>
    public bool wear(com.think.messages.BagResponse item, com.think.messages.GeneralResponse general)
    {
        // Items carrying requiedVocation allow only the listed soldier types: "1,3" admits
        // Soldiers_type 3 and rejects 2. Without that field, any general may wear the item. Each
        // entry goes through byte.Parse, which throws on text that is not a number from 0 to 255.
        bool isCan = true;
        //!武器特殊处理
        if (item.ItemDetail.__isset.requiedVocation)
        {
            string str = item.ItemDetail.RequiedVocation;
            string[] reqType = str.Split(',');
            int len = reqType.Length;
            isCan = false;
            for (int i = 0; i < len; i++)
            {
                byte type = byte.Parse(reqType[i]);
                if (type == general.Soldiers_type)
                {
                    isCan = true;
                    break;
                }
            }
        }

        if (isCan)
        {
            // A return of true means the wear request was sent, not that the server accepted it.
            RequestFactory.GetPackageOperation(4, general.General_id, item.InstanceID, item.Index, -1);
            return true;
        }
        else
        {
            DialogManager.instance.OpenMessage("职业不符,请选择合适武器", null);
            return false;
        }
    }
}
