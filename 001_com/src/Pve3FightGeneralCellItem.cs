/*
 * One droppable slot in the general formation. It creates its general from a prefab chosen by
 * Trait, manages the tombstone and revive-button prefabs, and turns drops into battle requests.
 * Its Group and index are assigned by Pve3FightGeneralCellGroup's Awake, and createGeneralItem
 * depends on Group.
 */
using UnityEngine;

using com.think.messages;
using com.think.manager.dialog;
using com.think.data.prefab;

/// <summary>
/// 武将矩阵单元格
/// </summary>
public class Pve3FightGeneralCellItem : DroppableItem 
{
	public UISprite spriteLight;
	
	private Pve3FightGeneralItem mGeneral;
	
	private GameObject parentDead = null;
	private GameObject parentReset = null;
	
	/// <summary>
	/// Both are set by the group in Awake; index is the cell's position in the group's array and is
	/// used as the site number in drop requests.
	/// </summary>
	public Pve3FightGeneralCellGroup Group { get; set; }
	public int index { get; set; }
	
	public Pve3FightGeneralItem General { get { return mGeneral; } }
	
	public void createGeneralItem(BloodyBattleEmbattleResponse response)
	{
		// The prefab config id is 40310 plus Trait; the prefab is loaded from Resources and
		// instantiated under this cell.
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40310 + response.Trait);
		
		GameObject go = Utils.getInst(gameObject, Resources.Load(item.Path));
		mGeneral = go.GetComponent<Pve3FightGeneralItem>();
		mGeneral.Cell = this;
		
		// Generals on the enemy side have their collider turned off, so they cannot be dragged or
		// clicked.
		if (Group.IsEnemy && go.collider != null)
		{
			go.collider.enabled = false;
		}
		
		// Set last, after Cell has been assigned.
		mGeneral.Response = response;
	}
	
	/// <summary>
	/// Expects a general to be present; clear is the form that checks for null first.
	/// </summary>
	public void destroyGeneralItem()
	{
		Utils.SetActive(mGeneral.gameObject, false);
		Destroy(mGeneral.gameObject);
		
		mGeneral = null;
	}
	
	/**
	 * 清除我方信息
	 */
	public void clear()
	{
		if (mGeneral != null)
		{
			// Deactivating first hides the object at once, because Destroy only takes effect at
			// the end of the frame.
			Utils.SetActive(mGeneral.gameObject, false);
			Destroy(mGeneral.gameObject);
			mGeneral = null;
		}
		
		// 清除墓碑
		if(parentDead!=null)
		{
			Utils.SetActive(parentDead, false);
			Destroy(parentDead);
			parentDead = null;
		}
		
		// 清除复活按钮
		if(parentReset!=null)
		{
			Utils.SetActive(parentReset, false);
			Destroy(parentReset);
			parentReset = null;
		}
	}
	
	/**
	 * 创建dead动画
	 */
	public void createDeadAnim()
	{
		// Guarded so that a repeated call does not stack a second tombstone.
		if(parentDead!=null) return;
		
		// 创建墓碑
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40302);
		parentDead = Utils.getInst(gameObject, Resources.Load(item.Path));
	}

	/**
	 * 重置活着
	 */
	public void resetAlive()
	{		
		// 清除墓碑
		if(parentDead!=null)
		{
			Utils.SetActive(parentDead, false);
			Destroy(parentDead);
			parentDead = null;
		}
	}
	
	/**
	 * 显示复活按钮
	 */
	public void showResetButton()
	{
		if(parentReset!=null) return;
		// 创建复活
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40303);
		parentReset = Utils.getInst(gameObject, Resources.Load(item.Path));
		UIButtonEventScript script = parentReset.GetComponentInChildren<UIButtonEventScript>();
		// The revive button sends its events to this cell, where OnFunction with index 1 sends
		// bloody battle request 6 with the general's InstanceId.
		script.receiver = gameObject;
	}

	/**
	 * 隐藏复活按钮
	 */
	public void hideResetButton()
	{
		if(parentReset!=null)
		{
			Utils.SetActive(parentReset, false);
			Destroy(parentReset);
			parentReset = null;
		}
	}
	
	void OnFunction(int index)
	{
		if(index == 1)
		{
			RequestFactory.sendBloodyBattleRequest(6, new object[]{mGeneral.Response.InstanceId});
		}
	}
	
	/// <summary>
	/// A dead general, or one dropped on its own cell, is sent back. A living general dropped on
	/// another cell is ignored without calling Back. A list item sends request 9 with its instance
	/// id and this cell's index as a byte. Other drag types do nothing.
	/// </summary>
	protected override void doDrop(DraggableItem dragItem)
	{
		// 如果 dragItem是第1类
		Pve3FightGeneralItem item1 = dragItem.GetComponent<Pve3FightGeneralItem>();
		if (item1 != null)
		{
			// 如果自己已死亡，只能返回接位置，不能换位置
			if (item1.IsDead)
			{
				item1.Back();
				return;
			}
			// 如果把自己拖到自己身上，只能返回接位置，不能换位置
			if (item1.Cell.index == index)
			{
				item1.Back();
				return;
			}
			
			return;
		}
		
		// 如果 dragItem是第2类
		GeneralListItemViewScript item2 = dragItem.GetComponent<GeneralListItemViewScript>();
		if (item2 != null)
		{
			RequestFactory.sendBloodyBattleRequest(9, new object[] { item2.Response.General_instance_id, (byte)index });
			
			return;
		}
	}
}
