/*
 * The draggable item view that sits inside a bag or equipment cell. Setting Response runs Init,
 * which shows the icon, a stack count and an upgrade marker. Init reads the owning cell's
 * ItemType, so CellViewer must be set first. Drop checks where a drag ended and sends the item
 * back unless it reached the other list. OnDrop handles another item dropped onto this one,
 * applying the same equip and unequip rules as the cell's doDrop and using the cell's wear.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.data.rule;
using com.think.messages;
using com.think.data.cache.package;

public class PackageItemDataViewScript : DraggableItem, IDroppable
{
    public UISprite icon;           //!物品图标
    public UISprite upgrade;        //!升级标识
    public UILabel num;             //!堆叠数
	public TweenPosition packTween;
	public TweenScale packScal;

	[HideInInspector]
	public PackageViewScript PackageViewer { get; set; }
	[HideInInspector]
    public PackageItemCellViewScript CellViewer { get; set; }
     
    /// <summary>
    /// Method name sent to PackageViewer when this item is checked.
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
    
    private BagResponse response;
	[HideInInspector]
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
        // An entry with no items or no detail leaves the view as it was.
        if (response != null && response.Nums > 0 && response.ItemDetail != null)
        {
            icon.spriteName = System.Convert.ToString(response.ItemDetail.IconID);
            Utils.SetActive(icon.gameObject,true);
            // The count shows only for stacks above one that are in the equipment list or of Type
            // 0. For example, 5 of a Type 0 entry in the backpack shows "5".
            if (response.Nums > 1 &&
                (CellViewer.ItemType == (byte)EventKey.Package_Equip ||
                response.Type == 0))
            {
                Utils.SetActive(num.gameObject, true);
                num.text = System.Convert.ToString(response.Nums);
            }
            else
            {
                Utils.SetActive(num.gameObject, false);
            }

            UICheckbox check = this.gameObject.GetComponent<UICheckbox>();
            // The new bag's body cells (NewPackageViewer) set no package view: the cell is the root there.
            check.radioButtonRoot = PackageViewer != null ? PackageViewer.gameObject.transform : CellViewer.transform;

            // The upgrade marker appears only in the equipment list, and only when the detail
            // marks the item as upgradable.
            Utils.SetActive(upgrade.gameObject, CellViewer.ItemType == (byte)EventKey.Package_Equip && response.ItemDetail.IsUpgrade);
        }        
	}

	//点击
	private void OnActivate(bool isChecked)
	{
		if (isChecked && PackageViewer != null)
		{
			PackageViewer.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}

    private void OnDragEnd()
    {
    }

    protected override void Drop()
    {
        Logger.Info("PackageItemDataViewScript::::::Drop" + Time.time);
        // The target comes from the UI camera's last raycast hit, which may be a cell or another
        // item.
        Collider col = UICamera.lastHit.collider;

        PackageItemCellViewScript target = col == null ? null : col.GetComponent<PackageItemCellViewScript>();
        PackageItemDataViewScript icon = col == null ? null : col.GetComponent<PackageItemDataViewScript>();

        //! 没有目标返回
        if (target == null && icon == null)
        {
            this.Back();
        }

        //! 拖装备到背包
        if (target != null)
        {
            // Equip-to-backpack and backpack-to-equip moves are not sent back here, and every
            // other pairing is. Both sides are compared modulo 100.
            if (CellViewer.ItemType % 100 == (byte)EventKey.Package_Equip &&
                target.ItemType % 100 == (byte)EventKey.Package_Backpack)
            {
            }
            else if (CellViewer.ItemType % 100 == (byte)EventKey.Package_Backpack &&
                target.ItemType % 100 == (byte)EventKey.Package_Equip)
            {
            }
            else
            {
                this.Back();
            }
        }
    }
    
	public void OnDrop(GameObject go)
	{
        Logger.Info("PackageItemDataViewScript::::::OnDrop" + Time.time);
		if (PackageViewer != null)
		{
			PackageViewer.SendMessage("CallbackNotify", SendMessageOptions.DontRequireReceiver);
		}
		
		PackageItemDataViewScript PIDV = go.GetComponent<PackageItemDataViewScript>();
		if(PIDV != null && PIDV.IsDragging)
		{
            // Unlike the cell's check, ItemType is compared exactly here, without modulo 100.
            if (PIDV.response.Type == 0 || PIDV.CellViewer.ItemType == CellViewer.ItemType)
			{
                go.GetComponent<DraggableItem>().Back();
				return;
			}
			
			// Dropping onto an equipped item equips the dragged one on the current general when
			// the level allows it and wear accepts it.
			if (CellViewer.ItemType == (byte)EventKey.Package_Equip ||
                CellViewer.ItemType == 101)
			{
				if(PackageViewer.currentGeneral != null &&
					PackageViewer.currentGeneral.Level >= PIDV.Response.ItemDetail.RequiredLevel)
				{
					if (CellViewer.wear(PIDV.Response, PackageViewer.currentGeneral))
					{
                        Utils.SetActive(go, false);
                        Destroy(go);
					}
					else
					{
						go.GetComponent<DraggableItem>().Back();
					}
					
				}
				else
				{
					SceneManager.Instance.AddTips("等级不够");
					go.GetComponent<DraggableItem>().Back();
				}
			}
			else if (CellViewer.ItemType == (byte)EventKey.Package_Backpack ||
                CellViewer.ItemType == 100)
			{
                // Dropping onto a backpack item unequips the dragged one if a bag slot is free,
                // then empties its old cell.
                int bagNum = PackageManager.instance.piPack.Bags.Count;
                if (bagNum < PackageManager.PlayerBagUnLoackMaxNum)
                {
                    RequestFactory.GetPackageOperation(2, PackageViewer.currentGeneral.General_id, PIDV.Response.InstanceID, PIDV.Response.Index, -1);

                    PackageItemCellViewScript PICVS = PIDV.CellViewer;

                    if (PICVS != null)
                    {
                        PICVS.dataViewer = null;
                    }
                    else
                    {
                        Utils.SetActive(PIDV.gameObject, false);
                        Destroy(PIDV.gameObject);
                    }
                }
                else
                {
                    SceneManager.Instance.AddTips("背包已满");
                    go.GetComponent<DraggableItem>().Back();
                }
			}
		}
	}
}
