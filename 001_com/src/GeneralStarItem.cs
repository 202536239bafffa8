/*
 * A draggable, droppable cell showing one star from the bag. Setting Response shows the stack
 * count when it is above one and passes its StarDetail on, which picks the icons. Selection is
 * forwarded by SendMessage to MParnt, and dropping another cell on this one sends a star bag
 * request that depends on which of the two stars is attached to a general.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.general;
using com.think.scene.generalStar;

public class GeneralStarItem : DraggableItem,IDroppable
{
	public UILabel labelName;
	public UILabel labelNum;
	public UISprite spriteIcon;
	public UISprite spriteIcon2;
	public UISprite spriteBackground;
	public UISprite spriteBackground2;
	public UICheckbox checkBox;
	
	
	private string functionName = "OnSelectionStarItem";
	private StarBagResponse response;
	private StarDetailResponse starDetail;

	public GameObject MParnt { get; set; }

	public string FunctionName {
		get{
			return functionName;
		}
		set{
			functionName = value;
		}
	}
	 
	 public StarBagResponse Response{
		 get{
			 return response;
		 }
		 set{
			 response = value;
			 // The count and second background only show for stacks of two or more; any other
			 // count hides both.
			 if(response.Nums>1){
				 if(labelNum!=null){
					 labelNum.text = Convert.ToString(response.Nums);
					 Utils.SetActive(labelNum.gameObject, true);
				 }
				 if(spriteBackground2!=null){
					 Utils.SetActive(spriteBackground2.gameObject, true);
				 }
			 }else{
				if(spriteBackground2!=null){
					 Utils.SetActive(spriteBackground2.gameObject, false);
				 }
				if(labelNum!=null){
					 Utils.SetActive(labelNum.gameObject, false);
				}
			 }
			 StarDetail = response.StarDetail;
		 }
	 }
	 
	 public bool CloseBackground{
		 set{
			 Utils.SetActive(spriteBackground.gameObject, value);
		 }
	 }
	 
	 public StarDetailResponse StarDetail{
		 get{
			 return starDetail;
		 }
		 set{
			 starDetail = value;
			 SetStarInfo(starDetail);
		 }
	 }
	 
	 private void SetStarInfo(StarDetailResponse starDetail){
		 if(starDetail==null){
			 return;
		 }
		 int iconID = starDetail.IconID-1;
		 var icon = GeneralStarManager.instance.StarIcons();
		 var icon2 = GeneralStarManager.instance.StarIcons2();
		 spriteIcon.spriteName = icon[iconID];
		 // Only touches the second sprite when the cell has one and the index lies inside the
		 // second list; "0" there means no overlay icon.
		 if(spriteIcon2!=null && icon2!=null && iconID<icon2.Length){
			 if(icon2[iconID].Equals("0")){
				Utils.SetActive(spriteIcon2.gameObject, false);
			}else{
				Utils.SetActive(spriteIcon2.gameObject, true);
				spriteIcon2.spriteName = icon2[iconID];
			}
		 }
	 }

	void OnSelection(bool isActivate)
	{
		// Only checked activations are forwarded, with this cell as the argument, and a receiver
		// without the named method is ignored.
		if (isActivate && MParnt!=null)
		{
			MParnt.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	 public void OnDrop(GameObject go)
	 {
		 GeneralStarItem item = go.GetComponent<GeneralStarItem>();
		 if(item!=null){
			 // A General_id of 0 is read here as not attached. An unattached star dropped on an
			 // attached one sends request code 1 with the target's general, but only when the
			 // levels differ, and the dragged cell always goes back to its place.
			 if(item.starDetail.General_id==0 && starDetail.General_id!=0){
				 if(item.starDetail.Star_lvl!=starDetail.Star_lvl){
					RequestFactory.SendPlayerStarBagRequest(1,item.starDetail.Star_id,item.starDetail.Star_id,starDetail.General_id,0,0, 0,false,false,0);
				 }
				 DraggableItem di = go.GetComponent<DraggableItem>();
				if(di!=null){
					di.Back();
				}
			 }else if(item.starDetail.General_id!=0 && starDetail.General_id==0){
				RequestFactory.SendPlayerStarBagRequest(2,item.starDetail.Star_id,item.starDetail.Star_id,item.starDetail.General_id,0,0, 0,false,false,0);
				GeneralResponse g = GeneralManager.instance.GetGeneralById(item.StarDetail.General_id);
				if(g!=null){
					g.GeneralStar=null;
				}
			 }
		 }
	 }
}
