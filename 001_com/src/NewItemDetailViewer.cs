/*
 * Shows the details of one bag item and sets up the action buttons for it. Setting Response fills
 * every label at once through Init, while General is only read later by the button handlers. The
 * attributes, the price and the description are each added as a copy of the labelAttribute
 * template inside grid. Button clicks reach OnItemOperation with a keyEvent code, which sends a
 * package request, opens another scene or shows a tip, and in most cases then closes this viewer.
 */
using System;
using com.think.data.cache.package;
using UnityEngine;
using com.think.data.cache;
using com.think.messages;
using com.think.data.cache.general;
using com.think.manager.dialog;
/// <summary>
/// 物品详细Viewer
/// </summary>
public class NewItemDetailViewer : SceneViewer
{
	public GeneralResponse General { get; set; }
	public BagResponse Response
	{
		get
		{
			return response;
		}
		set
		{
            // Each assignment runs Init again, and Init appends new label copies to grid without
            // removing the earlier ones.
            response = value;
			Init();
		}
	}
	public UILabel labelName;
	public UILabel labelIntensifyLevel;
	public UILabel labelLv;
	public UISlicedSprite spriteIcon;
	public UILabel labelAttribute;
	public UIButtonEventScript[] buttons;
	public UIDraggablePanel dragPanel;
	public UIGrid grid;
    private BagResponse response;
    private String switchItemTip = "木有可更换的装备";
	private void Init()
	{
        labelName.text = response.ItemDetail.GoodsName;
        labelName.color = Color_.GetTraitColor(response.ItemDetail.Trait);
        labelIntensifyLevel.text = response.ItemDetail.IntensifyLvl;
        labelLv.text = "Lv."+response.ItemDetail.RequiredLevel;
		spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
        if (response.ItemDetail.AttributeMap != null)
		{
            // Attribute keys 16 and 17 are skipped. Every other key is shown as its name from
            // GameCache.PropertiesNameMapping, a colon, and its value.
            foreach (byte b in response.ItemDetail.AttributeMap.Keys)
			{
                if (b == 16 || b==17)
				{
					continue;
				}
                InstLabel(GameCache.PropertiesNameMapping[b] + ":" + response.ItemDetail.AttributeMap[b]);
			}
		}
        InstLabel("价格:" + response.ItemDetail.Price);
        String separatedByEnter = String.Empty;
        // The pieces are joined with nothing between them, so every '#' is removed: "a#b" becomes
        // "ab". A description without '#' is used as it is.
        String[] descriptions = response.ItemDetail.Description.Split('#');
        if (descriptions.Length > 1)
        {
            foreach(String description in descriptions){
                separatedByEnter += description;
            }
        }
        else
            separatedByEnter = response.ItemDetail.Description;
        InstLabel(separatedByEnter);
        // The template is hidden after the copies are made so that only the copies show, and
        // Reposition then lays them out in the grid.
        Utils.SetActive(labelAttribute.gameObject, false);
		grid.Reposition();
		// Buttons are changed only for an item of Type 0 or one with GeneralID 0. Otherwise they
		// keep their scene setup. In this branch buttons 0 and 3 are hidden. A Type 1 item gets
		// button 1 as equip with code 6, which goes to wear; any other item gets use with code 5.
		if (response.Type == 0 || response.GeneralID == 0)
		{
            Utils.SetActive(buttons[0].gameObject, false);
            Utils.SetActive(buttons[3].gameObject, false);
            if (response.Type == 1)
			{
				buttons[1].labelButtonName.text = "装备";
				buttons[1].keyEvent = 6;
			}
			else
			{
				buttons[1].labelButtonName.text = "使用";
				buttons[1].keyEvent = 5;
			}
			buttons[2].labelButtonName.text = "卖出";
			buttons[2].keyEvent = 7;
            // The sell button, code 7, is hidden when the item cannot be sold to an NPC.
            if (!response.ItemDetail.IsCanSellNpc)
				Utils.SetActive(buttons[2].gameObject, false);
        }
    }
	private void InstLabel(string text)
	{
		GameObject inst = Utils.getInst(grid.gameObject, labelAttribute.gameObject, labelAttribute.transform);
        UILabel componentInChildren = inst.GetComponentInChildren<UILabel>();
		if (componentInChildren != null)
		{
			componentInChildren.text = text;
		}
	}
	/// <summary>
	/// Codes 5, 6 and 7 match the button setup in Init. Case 5 reads General.General_id, so General
	/// must be assigned first. Cases 2 and 3 call OnBack themselves and return early; the other
	/// cases reach the final OnBack.
	/// </summary>
	private void OnItemOperation(int keyEvent)
	{
		switch (keyEvent)
		{
		case 5:
            RequestFactory.GetPackageOperation(6, General.General_id, response.InstanceID, response.Index,-1);
			break;
		case 6:
            wear(response, General);
			break;
		case 7:
            RequestFactory.GetPackageOperation(7, 0, response.InstanceID, response.Index,-1);
			break;
        case 1:
		{
			bool flag = false;
            if (PackageManager.instance.piPack != null)
            {
                for (int i = 0; i < PackageManager.instance.piPack.Bags.Count; i++)
                {
                    // This local shadows the field, so the selected item is reached through
                    // this.response. The loop looks for any equipment in the main bag for the same
                    // body part, and if it finds one it opens the package viewer on tab 2.
                    BagResponse response = (PackageManager.instance.piPack.Bags[i] as GoodsItem).Response;
                    if (response.Type==1 && response.ItemDetail.BodyPart == this.response.ItemDetail.BodyPart)
                    {
						flag = true;
						break;
					}
				}
			}
            if (flag)
            {
                NewPackageViewer packageInstance = SceneManager.Instance.getSceneViewer<NewPackageViewer>(60007);
                if (packageInstance != null)
                {
                    packageInstance.OnOpenPackage(2);
                } 
			}
			else
			{
				SceneManager.AddTips(switchItemTip);
			}
                break;
        }
		case 2:
			OnBack();
            SceneManager.Instance.RemoveSceneId(60007);
            SceneManager.Instance.RemoveScene(60007);
            SceneManager.Instance.loadScene(60020);
			return;
		case 3:
			OnBack();
            SceneManager.Instance.RemoveSceneId(60007);
            SceneManager.Instance.RemoveScene(60007);
            SceneManager.Instance.loadScene(60015);
			return;
		case 4:
			{
			    int num = 0;
                if (PackageManager.instance.piPack != null)
				{
                    num = PackageManager.instance.piPack.Bags.Count;
				}
				// Unequipping is sent only while the main bag holds fewer items than its unlocked
				// cap; for example, 40 items with a cap of 40 shows a tip instead.
				if (num < PackageManager.PlayerBagUnLoackMaxNum)
				{
                    RequestFactory.GetPackageOperation(2, response.GeneralID, response.InstanceID, response.Index,-1);
				}
				else
				{
					SceneManager.Instance.AddTips("背包已满");
				}
				break;
			}
		}
		OnBack();
	}
	/// <summary>
	/// RequiedVocation is a comma-separated list of byte values. For example, "1,3" allows a
	/// general whose Soldiers_type is 3. When the field is not set there is no restriction. An
	/// entry that is not a number from 0 to 255 makes byte.Parse throw.
	/// </summary>
	private void wear(BagResponse item, GeneralResponse general)
	{
		bool flag = true;
        if (item.ItemDetail.__isset.requiedVocation)
		{
            string[] array = item.ItemDetail.RequiedVocation.Split(new char[] { ',' });
			int num = array.Length;
			flag = false;
			for (int i = 0; i < num; i++)
			{
                byte b = byte.Parse(array[i]);
                if (b == general.Soldiers_type)
				{
					flag = true;
					break;
				}
			}
		}
		if (flag)
		{
            RequestFactory.GetPackageOperation(4, general.General_id, item.InstanceID, item.Index,-1);
		}
		else
		{
			DialogManager.instance.OpenMessage("职业不符,请选择合适武器");
		}
	}
}
