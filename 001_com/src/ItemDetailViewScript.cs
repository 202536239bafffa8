/*
 * Shows one item's details in a popup and turns its two buttons into the actions allowed for the
 * context in ItemType. Setting Response stores the bag entry and assigns ItemDetail, whose setter
 * runs Init. Init fills the name, levels and icon, and clones labelAttribute into grid once per
 * text line. ItemType and the owning view must be set before Response or ItemDetail, since Init
 * reads ItemType at once and the backpack branch reads response. A button click arrives in
 * OnItemOp, which passes the event key to each owner view that is set and then closes the popup
 * through OnBack.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.package;
using com.think.manager.dialog;
using Property = com.think.data.cache.general.GeneralAttributeType;

public class ItemDetailViewScript : SceneViewer
{
    public UILabel labelName;
    public UILabel labelIntensifyLevel;
    public UILabel labelLv;
    public UISlicedSprite spriteIcon;
    public UILabel labelAttribute;          //! 属性
    public UILabel labelButton0;
    public UILabel labelButton1;

    public UIDraggablePanel dragPanel;
    public UIGrid grid;

    public UIButtonEventScript[] buttons;
    private BagResponse response;
	[HideInInspector]
	public PackageViewScript PackageViewer { get; set; }
	[HideInInspector]
	public ShopViewScript ShopView { get; set; }
    [HideInInspector]
    public NewPackageBagViewer NewPackageBag { get; set; }
    [HideInInspector]
    public byte ItemType { get; set; }
    [HideInInspector]
    public FunctionNotify[] notifButtons;

    [HideInInspector]
    public com.think.messages.ItemDetailResponse ItemDetail
    {
        get
        {
            return itemDetail;
        }
        set
        {
            itemDetail = value;
            Init();
        }
    }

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
            // Assigning ItemDetail here is what triggers Init, so response is already set when
            // Init's backpack branch reads response.ItemDetail.Type.
            ItemDetail = response.ItemDetail;
		}
	}

    private com.think.messages.ItemDetailResponse itemDetail;

    private void Init()
    {        
        // Each branch sets the buttons' keyEvent to the action for this context and routes their
        // click to OnItemOp on this object, and gives notifButtons a matching function id.
        if (ItemType == (byte)EventKey.Package_Equip)
        {
            if (buttons[0])
            {
                labelButton0.text = "升级";

                buttons[0].keyEvent = (int)EventKey.ItemDetail_Upgrade;
                Utils.SetActive(buttons[0].gameObject, true);
                buttons[0].receiver = this.gameObject;
                buttons[0].functionName = "OnItemOp";
                notifButtons[0].FunctionId = 60008001;
            }

            if (buttons[1])
            { 
                labelButton1.text = "卸下";

                buttons[1].keyEvent = (int)EventKey.Package_2_Package;
                buttons[1].receiver = this.gameObject;
                buttons[1].functionName = "OnItemOp";
                notifButtons[1].FunctionId = 60008011;
            }
        }
        else if (ItemType == (byte)EventKey.Package_Backpack)
        {
            // In the backpack, a detail of Type 1 puts the equip action on the first button, and
            // any other type puts the use action there.
            if (buttons[0])
            {
                //!装备   
                if (response.ItemDetail.Type == 1)
                {                    
                    Utils.SetActive(buttons[0].gameObject, true);
                
                    labelButton0.text = "装备";

                    buttons[0].keyEvent = (int)EventKey.Package_2_Equip;
                    buttons[0].receiver = this.gameObject;
                    buttons[0].functionName = "OnItemOp";
                    notifButtons[0].FunctionId = 60008002;
                }
                else
                {                   
                    Utils.SetActive(buttons[0].gameObject, true);                    

                    labelButton0.text = "使用";
                    buttons[0].keyEvent = (int)EventKey.Package_Use_Item;
                    buttons[0].receiver = this.gameObject;
                    buttons[0].functionName = "OnItemOp";
                    notifButtons[0].FunctionId = 60008003;
                }
            }

            //! 卖出
            if (buttons[1] && itemDetail.IsCanSellNpc) 
            {
                labelButton1.text = "卖出";

                buttons[1].keyEvent = (byte)EventKey.Package_Sell_Item;
                buttons[1].receiver = this.gameObject;
                buttons[1].functionName = "OnItemOp";
                notifButtons[1].FunctionId = 60008012;
            }
            else
            {
                // Items that cannot be sold to an NPC lose the second button entirely.
                Utils.SetActive(buttons[1].gameObject, false);
            }
        }
        else if(ItemType == 3)  //商店商品
        {
            // The shop contexts 3, 4 and 7 show only the first button, labelled buy, buy-back and
            // exchange, and hide the second.
            if (buttons[0])
            {
                Utils.SetActive(buttons[0].gameObject, true);

                labelButton0.text = "购买";
                buttons[0].keyEvent = (int)EventKey.Shop_Buy_Item;
				Utils.SetActive(buttons[1].gameObject, false);
                buttons[0].functionName = "OnItemOp";
                notifButtons[0].FunctionId = 60008004;
            }
        }
		else if (ItemType == 4)  //商店商品
		{
			if (buttons[0])
			{
				Utils.SetActive(buttons[0].gameObject, true);
				
				labelButton0.text = "回购";
				buttons[0].keyEvent = (int)EventKey.Shop_BuyBack;
				Utils.SetActive(buttons[1].gameObject, false);
				buttons[0].functionName = "OnItemOp";
				notifButtons[0].FunctionId = 60008004;
			}
        }
        else if (ItemType == 7)  //!商店装备
        {
            if (buttons[0])
            {
                Utils.SetActive(buttons[0].gameObject, true);

                labelButton0.text = "兑换";
                buttons[0].keyEvent = (int)EventKey.Shop_BuyBack;
                Utils.SetActive(buttons[1].gameObject, false);
                buttons[0].functionName = "OnItemOp";
                notifButtons[0].FunctionId = 60008004;
            }
        }
		else
		{
			// Any other ItemType shows the details with no action buttons.
			Utils.SetActive(buttons[0].gameObject, false);
			Utils.SetActive(buttons[1].gameObject, false);
		}

        labelName.text = itemDetail.GoodsName;
        labelName.color = Color_.GetTraitColor(itemDetail.Trait);
        labelIntensifyLevel.text = "穿戴等级:" + itemDetail.RequiredLevel;
        labelLv.text = "Lv." + itemDetail.IntensifyLevel;        
        // The icon sprite is named after the numeric icon id.
        spriteIcon.spriteName = System.Convert.ToString(itemDetail.IconID);

        //! 属性
        if (itemDetail.AttributeMap != null)
        {            
            // Each attribute becomes one line "name:value". The gem and stone flags are skipped,
            // and keys with no entry in GameCache.PropertiesNameMapping are left out.
            foreach (byte type in itemDetail.AttributeMap.Keys)
            {
                if (type == (byte)Property.IsBaoShi)
                {
                    continue;
                }

                if (type == (byte)Property.IsStone)
                {
                    continue;
                }

                if (GameCache.PropertiesNameMapping.ContainsKey(type) && itemDetail != null && itemDetail.AttributeMap.ContainsKey(type))
                {
                    InstLabel(GameCache.PropertiesNameMapping[type] + ":" + itemDetail.AttributeMap[type]);
                }
            } 
        }
        // The price line follows the attributes, and one description line comes last.
        InstLabel("价格:" + itemDetail.Price);
        //! 描述
        string str = string.Empty;
        // Splitting on '#' and joining the parts drops every '#', so "ab#cd" shows as "abcd". A
        // text without '#' is used as it is.
        string[] Description = itemDetail.Description.Split('#');
        if (Description.Length > 1)
        {
            foreach (string s in Description)
            {
                str += s;
            }
        }
        else
        {
            str = itemDetail.Description;
        }
        InstLabel(str);

        // labelAttribute serves only as the template for the cloned lines, so it is hidden.
        // Reposition then lays the new lines out in the grid.
        Utils.SetActive(labelAttribute.gameObject, false);
        grid.Reposition();
    }

    /// <summary>
    /// Clones the labelAttribute template under the grid and writes the text into the first UILabel
    /// found in the clone or its children.
    /// </summary>
    private void InstLabel(string text)
    {
        GameObject go = Utils.getInst(this.grid.gameObject, this.labelAttribute.gameObject, this.labelAttribute.transform);

        UILabel label = go.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }

	/// <summary>
	/// A package owner gets the bag entry. Using an item from a stack larger than one keeps the
	/// popup open, and any other operation closes it. Nums is read after OperationItem has run.
	/// Shop owners get the detail and new-bag owners get the bag entry, and each of them closes the
	/// popup afterwards.
	/// </summary>
	private void OnItemOp(int keyEvent)
	{
		if (PackageViewer != null)
		{
			PackageViewer.OperationItem(keyEvent, Response);
			
			if(response.Nums == 1 && keyEvent == (int)EventKey.Package_Use_Item)
			{
				OnBack();
			}
			else if(response.Nums > 1 && keyEvent == (int)EventKey.Package_Use_Item)
			{
				
			}
			else
			{
				OnBack();
			}

		}

		if (this.ShopView != null)
		{
			this.ShopView.OperationItem(keyEvent, ItemDetail);
			OnBack();
		}
        
        if (NewPackageBag != null)
        {
            NewPackageBag.OperationBagItem(keyEvent, Response);
            OnBack();
        }
	}
}
