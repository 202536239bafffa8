/*
 * Displays one ordnance bag entry without drag support. Assigning Response redraws the name, level
 * and icon in the trait colour, and a null response hides the name and icon. A press forwards the
 * response to parentViewer by SendMessage whenever one is set.
 */
using System;
using com.think.messages;
using UnityEngine;
public class WeiPaiItemInfo_G_Script : MonoBehaviour
{
	public GameObject parentViewer;
	public UILabel labelName;
	public UILabel labelLv;
	public UISprite spriteIcon;
	private WeiPaiItemCellScript cellview;
	private OrdnanceBagResponse response;
	public WeiPaiItemCellScript CellViewer
	{
		get{ return cellview; }
		set{
			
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
	
	private void OnPressWeiPaiItem()
	{
		if(response != null)
			parentViewer.SendMessage("OnPressWeiPaiItem", this.response, SendMessageOptions.DontRequireReceiver);
	}
	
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
}
