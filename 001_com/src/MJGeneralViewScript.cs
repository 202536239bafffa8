/*
 * Builds a pick list of generals that leaves out the one given by id, and passes the chosen
 * general back to a parent object before closing itself. Setting CurrentGeneralId reads the full
 * list from GeneralManager. UpdateGenericList takes a list from the caller instead. Both add one
 * configured item per general to the grid, with this object as the item's EventReceiver and
 * functionName as its FunctionName. OnActivateGeneral sends the chosen GeneralResponse to
 * ParentViewer under the same name, then hides and destroys this view. ParentViewer must therefore
 * be set before a choice is made.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.messages;




public class MJGeneralViewScript : MonoBehaviour
{
	/// <summary>
	/// Passed to every list item as its FunctionName, and also used as the message name when the
	/// choice is forwarded to ParentViewer. The default matches the private handler below.
	/// </summary>
	private string functionName = "OnActivateGeneral";
	public UIGrid grid;

    public GameObject ParentViewer
    {
        get;
        set;
    }

	public string FunctionName
	{
		get { return functionName; }
		set { functionName = value; }
	}
	
	/// <summary>
	/// Write-only. Each set appends items to the grid and removes none, so setting it twice lists
	/// the generals twice.
	/// </summary>
	public int CurrentGeneralId
	{
		set
		{
			int pt = value;
			List<GeneralItem> gs = GeneralManager.instance.AllGeneralList();
			for (int i = 0, size = gs.Count; i < size; i++) {

				GeneralItem g = gs[i];
				// The general whose id equals the value is skipped, so only the alternatives to it
				// are listed.
				if (g.Response.General_id != pt) {
					// The prefab key is built from a constant and the general's type, so each type
					// can use its own item prefab.
					UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + g.Response.General_type);
					GameObject o1 = Utils.getInst(grid.gameObject, o);
					GeneralListItemViewScript gliVS = o1.GetComponentInChildren<GeneralListItemViewScript>();
                    // An instance without a GeneralListItemViewScript stays in the grid without
                    // any configuration.
                    if (gliVS != null)
                    {
                        gliVS.FunctionName = functionName;
                        gliVS.EventReceiver = gameObject;
                        gliVS.Response = g.Response;
                        UICheckbox box = o1.GetComponentInChildren<UICheckbox>();
                        box.eventReceiver = o1;
                        // With this object as radio root, checking one item unchecks the other
                        // items in this list.
                        box.radioButtonRoot = gameObject.transform;
                        gliVS.SkipDragSelf = true;
                        BoxCollider bc = o1.GetComponent<BoxCollider>();
                        Vector3 cc = bc.center;
                        // Moves the collider centre to z = -15 in the item's local space, which
                        // shifts its hit area along z relative to the item.
                        cc.z = -15;
                        bc.center = cc;
                    }
				}
			}
			// Lays out the children added above. Without it, the new items would stay at their
			// spawn positions.
			grid.Reposition();
		}
	}

	/// <summary>
	/// Does the same work as the CurrentGeneralId setter, but on the list passed in. The general
	/// with the given id is left out.
	/// </summary>
	public void UpdateGenericList(List<GeneralResponse> generals, int id)
	{
		int pt = id;
		for (int i = 0, size = generals.Count; i < size; i++)
		{
			if (generals[i].General_id != pt) {
				UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + generals[i].General_type);
				GameObject o1 = Utils.getInst(grid.gameObject, o);
				GeneralListItemViewScript gliVS = o1.GetComponentInChildren<GeneralListItemViewScript>();
                if (gliVS != null)
                {
                    gliVS.FunctionName = functionName;
                    gliVS.EventReceiver = gameObject;
                    gliVS.Response = generals[i];
                    UICheckbox box = o1.GetComponentInChildren<UICheckbox>();
                    box.eventReceiver = o1;
                    box.radioButtonRoot = gameObject.transform;

                    gliVS.SkipDragSelf = true;
                    BoxCollider bc = o1.GetComponent<BoxCollider>();
                    Vector3 cc = bc.center;
                    cc.z = -15;
                    bc.center = cc;
                }
			}
		}
		grid.Reposition();
	}

	/// <summary>
	/// Forwards the choice and then closes the list. With no ParentViewer, the choice is dropped
	/// but the view still closes.
	/// </summary>
	private void OnActivateGeneral(GeneralResponse general)
	{
		if (ParentViewer != null){
            ParentViewer.SendMessage(functionName, general, SendMessageOptions.DontRequireReceiver);
        }
		OnBack();
	}

   

	private void OnBack()
	{
        // Hides the object at once, because Unity's Destroy only takes effect after the current
        // update.
        Utils.SetActive(gameObject, false);
        Destroy(gameObject);
	}
}
