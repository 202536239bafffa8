/*
 * Lists bag items for one general and sends an operation request for a chosen item, then goes
 * back. SetItemList stores the general id and adds one item view per response to the grid,
 * pointing each view back at this object; OperationItem reuses that id.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache.package;
public class PackageEquipmentViewer : SceneViewer
{    
    public GameObject objPrfabs;
    public UIGrid grid;
    private int generalId = 0;
    public void SetItemList(List<BagResponse> items,int _generalId)
    {      
        generalId = _generalId;
        //加载
        for (int i = 0; i < items.Count; i++)
        {
            //放入grid里面    
            GameObject go = Utils.getInst(grid.gameObject, objPrfabs);           
            if (go != null)
            {
                NewPackageItem_Bag pdv=go.GetComponent<NewPackageItem_Bag>();              
                pdv.Response= items[i];
                pdv.MParnt = this.gameObject;                
            }            
        }
        grid.Reposition();
    }
    private void OperationItem(BagResponse response)
    {
        // Operation code 4 with the stored general id and the item's instance and slot index;
        // generalId is only meaningful after SetItemList has run.
        RequestFactory.GetPackageOperation(4, generalId, response.InstanceID, response.Index, -1);
        OnBack();        
    }    
}
