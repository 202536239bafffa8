/*
 * Handles an ordnance item dropped on the general's body area. Trait 7 is refused. Depending on
 * the source and target containers, the drop is handed to the top-level item, moved into an empty
 * body cell, or sent as request code 2. When the drop is used here, the dragged object is
 * destroyed and its origin cell's collider is turned back on.
 */
using UnityEngine;

public class WeiPaiBodyBoxScript : MonoBehaviour, IDroppable {
	
	public WeiPaiPackageViewScript ParentViewer;
	public int containerType  = 2;
	public void OnDrop(GameObject go){
		WeiPaiItemInfoScript wpis = go.GetComponent<WeiPaiItemInfoScript> ();
		if(wpis != null){			
			if(wpis.Response.OrdnanceDetail.Trait == 7)
			{
				SceneManager.Instance.AddTips(wpis.Response.OrdnanceDetail.Name + "不能装备");
				
				return;
			}
			// Bag (0) onto body (2): if the same type is already equipped, the drop goes to the
			// top-level item. Otherwise an empty cell is used, then the top-level item; with
			// neither, the item returns with a tip.
			if(containerType == 2 && wpis.Response.ContainerType == 0)
			{
				com.think.messages.OrdnanceBagResponse responses = ParentViewer.IsFindType(wpis.Response, null);
				if(responses != null){
					//舍换
					WeiPaiItemInfoScript WPIC = ParentViewer.getTopLevelItem();
					if(WPIC != null)
					{
						WPIC.OnDrop(go);
						return;
					}			
				}else{
					//装备
					WeiPaiItemCellScript WPIC = ParentViewer.getEmptyCellInGeneralBody();
					if(WPIC != null)
					{
						ParentViewer.OnMoveOrdanceGeneral(wpis, WPIC);
					}else{
						WeiPaiItemInfoScript WPII = ParentViewer.getTopLevelItem();
						if(WPII != null)
						{
							WPII.OnDrop(go);
							return;
						}			
						wpis.backToCell();
						SceneManager.Instance.AddTips("武将等级不够不能装备卦象");	
						return;
					}
				}
				
			}else if(containerType == 0 && wpis.Response.ContainerType == 2)
			{
				
				WeiPaiItemCellScript WPIC = ParentViewer.getEmptyCellInGeneralBody();
				if(WPIC != null)
				{
					RequestFactory.SendPlayerOrdnanceRequest(2, 0, wpis.Response.InstanceId, (byte)WPIC.index, 0, false, (byte)containerType, wpis.Response.GeneralId);
					
				}
			}else if(containerType == 2 && wpis.Response.ContainerType == 2)
			{
				wpis.backToCell();
				return;
			}			
			if(wpis.CellViewer){
				BoxCollider bc = wpis.CellViewer.GetComponent<BoxCollider>();
				if(bc){
					bc.enabled = true;	
				}
			}
			Utils.SetActive(wpis.gameObject, false); 
			Destroy(wpis.gameObject);
			
		}
	}
}
