/*
 * A drop slot for ordnance items, in the bag or on a general (containerType 2); slot 8 on a
 * general takes only exclusive ordnance. doDrop checks lock, duplicate, trait and slot rules in
 * order, sends each accepted move as request code 2, then destroys the dragged object. IsLock and
 * DataViewer keep slot 8's tip label matched to its state.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;


public class WeiPaiItemCellScript : DroppableItem {
	
	public int containerType; //默认是0  2是武将》
	
	public int index;   // 武将的位置
	public UISprite spriteBack;
	
	public UILabel labelTip;
	private bool isLock;
	public bool IsExclusive;
	
	private WeiPaiItemInfoScript dataView;
	
	public WeiPaiPackageViewScript ParentViewer
	{
		get;
		set;			
	}
	public WeiPaiItemInfoScript DataViewer{
		get
		{
			return dataView;
		}
		set
		{			
			dataView = value;
			// Slot 8's tip is shown only while the slot is empty.
			if(index == 8 && labelTip != null)
			{
				Utils.SetActive(labelTip.gameObject, dataView == null);
			}
		}
	}
	public bool IsLock
	{
		set{
			isLock = value;
			// Locking swaps the background sprite and turns off the collider.
			spriteBack.spriteName = isLock? "10651":"10650";
			if(collider != null)
				collider.enabled = !isLock;
			
			if(labelTip != null && index == 8)
			{
				Utils.SetActive(labelTip.gameObject, !isLock);
			}
		}
		get
		{
			return isLock;
		}
	}

	protected override void doDrop (DraggableItem dragItem)
	{
		Logger.Info("WeiPaiItemCellScript::::::doDrop" + Time.time);
		WeiPaiItemInfoScript w = dragItem.GetComponent<WeiPaiItemInfoScript>();
		if(w != null)
		{
						
			// A locked cell, or dropping an item back onto its own cell, sends the item back.
			if(isLock || (DataViewer != null && DataViewer.Response.InstanceId == w.Response.InstanceId))
			{
				w.Back();
				
			}else if(w.Response.OrdnanceDetail.Trait == 7 && containerType == 2){
				SceneManager.Instance.AddTips(w.Response.OrdnanceDetail.Name + "不能装备");
				w.Back();
				
			}else{  //只能放部位对应卦象
				
				// Slot 8 accepts only items with Exclusive_general, and exclusive items are
				// refused in every other general slot.
				if(containerType == 2 && index == 8 && w.Response.OrdnanceDetail.Exclusive_general == null)
				{
					SceneManager.Instance.AddTips("这里只能放武将专属卦象");
					w.Back();
					return ;
				}
				if(containerType == 2 && w.Response.OrdnanceDetail.Exclusive_general != null &&index!=8)
				{
					SceneManager.Instance.AddTips("此处不能放专属卦象");
					w.Back();
					return;
				}
				
				
				if(containerType == 2 && w.Response.ContainerType != containerType )
				{
					// An already equipped item of the same type blocks the move. Exclusive items
					// skip that check but must list the current general's General_id.
					com.think.messages.OrdnanceBagResponse responses = ParentViewer.IsFindType(w.Response, null);
					
					if(responses == null || w.Response.OrdnanceDetail.Exclusive_general != null)
					{
						if(ParentViewer.CurrentGeneral != null && w.Response.__isset.ordnanceDetail && w.Response.OrdnanceDetail.Exclusive_general != null)
						{
							bool isMatch = false;
							foreach(int id in w.Response.OrdnanceDetail.Exclusive_general)
							{
								if(id == ParentViewer.CurrentGeneral.General_id)
								{
									isMatch = true;
									break;
								}
							}
							if(!isMatch)
							{
								SceneManager.Instance.AddTips("此专属卦象不适合该武将");
								w.Back();
								return;
							}
							
						}
						RequestFactory.SendPlayerOrdnanceRequest(2, 0, w.Response.InstanceId, (byte)index, 0, false, 2, ParentViewer.CurrentGeneral.General_id);
					}else{
						SceneManager.Instance.AddTips("已经装备同类型卦象");	
						w.Back();
						return;
					}
				
				}else{				
					
					// Other moves send the cell's container type and the item's own GeneralId.
					RequestFactory.SendPlayerOrdnanceRequest(2, 0, w.Response.InstanceId, (byte)index, 0, false, (byte)containerType, w.Response.GeneralId);
				}
				if(w.CellViewer){
					
					BoxCollider bc = w.CellViewer.GetComponent<BoxCollider>();
					if(bc){
						bc.enabled = true;	
					}
					// When the item leaves slot 8 outside the bag, the exclusive effect sprite and
					// that slot's tip are shown again.
					if(w.Response.ContainerType != 0 && w.CellViewer.index == 8)
					{
						
						Utils.SetActive(ParentViewer.spriteZhuanShuEff.gameObject, true);
						Utils.SetActive(w.CellViewer.labelTip.gameObject, true);
					}
				}
												
				Utils.SetActive(w.gameObject, false);
				Destroy(w.gameObject);
			}
			
		}
	}
	/// <summary>
	/// Sends code 14 for the current general, and does nothing if there is none.
	/// </summary>
	void OnZhuanShu()
	{
		if(ParentViewer.CurrentGeneral != null)
		{
			RequestFactory.SendPlayerOrdnanceRequest(14, 0, 0, 0, 0, false, 0, ParentViewer.CurrentGeneral.General_id);
		}
	}
	
}
