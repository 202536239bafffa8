/*
 * Drop target that applies an operation to whatever is dropped on it, hides the dropped object,
 * optionally destroys it and notifies EventReceiver with the operation type. Only Event_Off has an
 * effect: it requests operation 2 for the dropped item while the bag count is below the unlocked
 * limit, and otherwise shows a bag-full tip.
 */
using UnityEngine;
using com.think.data.cache.package;
namespace com.think.ui.package2
{
public class RecycleScript : MonoBehaviour,IDroppable{

	public OperationType RecycleType;
	public bool IsAutoDelItem;
	public GameObject EventReceiver;
	public string functionName="OnRecycleItem";
	public void OnDrop(GameObject go)
	{			
		// The operation runs first because it reads the dropped object's NewPackageItem before the
		// object is hidden or destroyed.
		OperationByType(RecycleType,go);
        Utils.SetActive(go, false);	
		if(IsAutoDelItem)
		{
			Destroy(go);
		}
		if(EventReceiver!=null)
		{
			EventReceiver.SendMessage(functionName,RecycleType,SendMessageOptions.DontRequireReceiver);
		}
	}
	/**
	 * 操作
	 */
	private void OperationByType(OperationType type,GameObject o)
	{
        switch(type)
		{
		case OperationType.Event_Off:
                int count = 0;
                if (PackageManager.instance.piPack != null)
                {
                    count = PackageManager.instance.piPack.Bags.Count;
                }
                // A missing package counts as zero items, so the request goes ahead.
                if (count < PackageManager.PlayerBagUnLoackMaxNum)
                {                    
                    NewPackageItem npp = o.GetComponent<NewPackageItem>();
                    if (npp != null)
                    {
                        // Objects without a NewPackageItem are dropped with no request sent.
                        RequestFactory.GetPackageOperation(2, npp.Response.GeneralID, npp.Response.InstanceID, npp.Response.Index, -1);
                    }
                }
                else {
                    SceneManager.Instance.AddTips("背包已满");
                }
			break;				
		}		
	}	
}
}
