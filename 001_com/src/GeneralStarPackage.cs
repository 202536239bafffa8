/*
 * Keeps a grid of GeneralStarItem cells in step with the star bag. Assigning playerStarBag
 * destroys every cell and builds one per entry; assigning StarBag applies a single change,
 * updating, removing or adding the cell whose Star_id matches. The prefab is fetched once and
 * reused, and each cell reports selection to MParnt or, when that is null, to this object.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;

public class GeneralStarPackage : MonoBehaviour
{
	public UIGrid gridStar;
	
	private List<GeneralStarItem> starItems;
	private Object objStar;
	private string functionName = "OnSelectionStarItem";
	public bool skipDragSelf=true;
	
	public GameObject MParnt { get; set; }

	public string FunctionName {
		get{
			return functionName;
		}
		set{
			functionName = value;
		}
	}
	 
	 public List<StarBagResponse> playerStarBag{
		 set{
			 if(starItems==null){
				starItems = new List<GeneralStarItem>();
			 }else{
			   clerrList();
			 }
			 var list = value;
			 if(objStar==null){
				objStar = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM);
			 }
			 // When the prefab can't be found, the old cells are already gone and the grid stays
			 // empty.
			 if(objStar!=null){
				 for(int i=0,len=list.Count;i<len;i++){
					 AddItem(list[i],objStar);
				 }
				 gridStar.Reposition();
			 }
		 }
	 }
	 
	 public StarBagResponse StarBag{
		 set{
			StarBagResponse sbr = value;
			if(objStar==null){
				objStar = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM);
			}
			if(starItems==null){
				starItems = new List<GeneralStarItem>();
				// First single update: a zero count adds nothing, and no Reposition is called
				// here.
				if(sbr.Nums!=0){
					AddItem(sbr,objStar);
				}
			}else{
				bool isNew = false;
				// isNew becomes true when an existing cell matches; a Nums of 0 removes that cell,
				// and any other count refreshes it in place.
				for(int i=0;i<starItems.Count;i++){
					if(starItems[i].StarDetail.Star_id==sbr.Star_id){
						if(sbr.Nums!=0){
							starItems[i].Response = sbr;
						}else{
							// Destroy takes effect only after the current frame, so the cell is
							// hidden first to vanish at once.
							Utils.SetActive(starItems[i].gameObject, false);
							Object.Destroy(starItems[i].gameObject);
							starItems.RemoveAt(i);
							gridStar.Reposition();
						}
						isNew = true;
						break;
					}
				}
				if(!isNew && sbr.Nums!=0){
					AddItem(sbr,objStar);
					gridStar.Reposition();
				}
			}
		 }
	 }
	 
	 private GeneralStarItem AddItem(StarBagResponse response,Object objStar){
		GeneralStarItem item = Utils.getInst(gridStar.gameObject,objStar).GetComponent<GeneralStarItem>();
		if(item!=null){
			item.MParnt = MParnt==null?gameObject:MParnt;
			// Cells sharing the same parent share one radio group, so checking one unchecks the
			// rest.
			item.checkBox.radioButtonRoot = item.MParnt.transform;
			item.Response = response;
			item.SkipDragSelf = skipDragSelf;
			// Higher levels get smaller numbers in the name: level 3 gives "star999996" and level
			// 5 gives "star999994".
			item.name = "star" + (999999-response.StarDetail.Star_lvl);
			starItems.Add(item);
		}
		return item;
	}
	
	/**
	  * 
	  * 清空所有star。 
	  **/ 
	 private void clerrList(){
		 if(starItems!=null){
			 // Removes index 0 each pass until the list is empty, destroying each cell's game
			 // object.
			 while(starItems.Count>0){
				Utils.SetActive(starItems[0].gameObject, false);
				Object.Destroy(starItems[0].gameObject);
				starItems.RemoveAt(0);
			 }
		 }
	 }
}
