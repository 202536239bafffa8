/*
 * Shows one VIP reward item's name, count and icon, filled when Item is assigned; the detail page
 * creates one per item in its grid.
 */
using UnityEngine;

public class VipItemScript : MonoBehaviour{
	
	
	public UILabel labelItemName;
	public UILabel labelItemNum;
	public UISprite spriteItemIcon;
	
	com.think.scene.VIP.VipItem item;
	
	public com.think.scene.VIP.VipItem Item {
		set {
			item = value;
			
			labelItemName.text = item.itemName;
			labelItemNum.text = System.Convert.ToString(item.itemNum);
			spriteItemIcon.spriteName = System.Convert.ToString(item.itemIcon);
		}
	}
}
