/*
 * Rebuilds a grid of general items whenever a new list of responses is assigned, destroying the
 * previous items first. Each item is made from prefab 5001 and reports selection back through
 * OnSelectionGeneral, which copies the chosen response into the inherited Response.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;

public class GeneralListAttributeViewScript : GeneralAttributeViewScript
{
	public UIGrid grid;
	List<GeneralListItemViewScript> gLs;
	public List<GeneralResponse> generals{
		set{
			if(gLs == null){
				gLs = new List<GeneralListItemViewScript>();
			} else {
				foreach(GeneralListItemViewScript gL in gLs){
					// DestroyImmediate removes the old items at once, so the new items fill an
					// empty grid.
					DestroyImmediate(gL.gameObject);
				}
				gLs.Clear();
			}
			Object gO = PrefabComponentManager.instance.GetPrefabComponent(5001);
			int index = 0;
			// index++ == 0 is true only for the first response, so item 0 starts checked. An empty
			// list leaves the grid with no items.
			foreach(GeneralResponse g in value){
				gLs.Add(Inst(g, gO, index++ == 0));
			}				
		}
	}

	private GeneralListItemViewScript Inst(GeneralResponse general, Object gO, bool isCheck){
		GameObject inst = Utils.getInst(grid.gameObject, gO);
		GeneralListItemViewScript gLI = inst.GetComponentInChildren<GeneralListItemViewScript>();
		// These two settings make the item's OnActivate send its response to OnSelectionGeneral on
		// this object.
		gLI.EventReceiver = gameObject;
		gLI.FunctionName = "OnSelectionGeneral";
		gLI.Response = general;
		gLI.ShowSpecialty = false;
		gLI.SkipDragSelf = true;
		UICheckbox uiC = inst.GetComponentInChildren<UICheckbox>();
		uiC.eventReceiver = inst;
		// Every checkbox shares this object as radioButtonRoot, so they act as one radio group.
		uiC.radioButtonRoot = gameObject.transform;
		uiC.isChecked = isCheck;
		return gLI;
	}
	
	void OnSelectionGeneral(GeneralResponse gR){
		Response = gR;
	}
}
