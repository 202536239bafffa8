/*
 * Keeps a grid of buff items, at most one per buff Id, tracked in buffLists. Setting BuffResponse
 * updates the matching item in place, or instantiates a detail item that reports back here when
 * its countdown ends. OnDelCd, reached from an item, and DelBuffCd, given an Id, both remove the
 * item with that Id and reposition the grid.
 */
using System;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;

public class CountryFightBufferDetailViewer:SceneViewer{
	
	public UIGrid grid;
	
	private List<CountryFightBufferItem> buffLists = new List<CountryFightBufferItem>();
	
	public CountryFightBufferDetailViewer()
	{
		
	}
	
	
	private void InitList()
	{
		UnityEngine.Object transPref = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_MAIN_BUFF_ITEM);
		if(transPref)
		{
			CountryFightBufferItem item = Utils.getInst(grid.gameObject,transPref).GetComponent<CountryFightBufferItem>();
			item.IsFlicker = false;
		}
	}
	/// <summary>
	/// 显示buff列表
	/// </summary>
	/// <value>The buff response.</value>
	public ClanFightPlayerBuffResponse BuffResponse{
		set{
			
			ClanFightPlayerBuffResponse response = value;
			
			for(int i = 0,size = buffLists.Count; i < size; i ++)
			{
				if(buffLists[i].Response.Id == response.Id)
				{
					buffLists[i].Response = response;
					// Returning here skips grid.Reposition, because no item was added.
					return;
				}
			}
			
			UnityEngine.Object transPref = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_BUFF_DETAIL);
			// If the prefab is not found, nothing is added, but the grid still repositions.
			if(transPref)
			{
				CountryFightBufferItem item = Utils.getInst(grid.gameObject,transPref).GetComponent<CountryFightBufferItem>();
				item.Response = response;
				item.IsFlicker = false;
				
				// With IsCallBack and MParnt set, the item sends its functionName, which defaults
				// to OnDelCd, to this object with itself as the argument.
				item.IsCallBack = true;
				item.MParnt = gameObject;
				buffLists.Add(item);
			}
			grid.Reposition();
		}
	}
	
	private void OnDelCd(CountryFightBufferItem buffItem)
	{
		for(int i = 0,size = buffLists.Count; i < size; i ++)
		{
			if(buffLists[i].Response.Id == buffItem.Response.Id)
			{
				Utils.SetActive(buffLists[i].gameObject,false);
				UnityEngine.Object.DestroyImmediate(buffLists[i].gameObject);
				buffLists.RemoveAt(i);
				// The break is required: after RemoveAt the cached size is stale, so continuing
				// would index past the end of the list.
				break;
			}
		}
		
		grid.Reposition();
	}
	
	public int DelBuffCd{
		
		set{
			
			for(int i = 0,size = buffLists.Count; i < size; i ++)
			{
				if(buffLists[i].Response.Id == value)
				{
					Utils.SetActive(buffLists[i].gameObject,false);
					UnityEngine.Object.DestroyImmediate(buffLists[i].gameObject);
					buffLists.RemoveAt(i);
					break;
				}
			}
			
			grid.Reposition();
		}
	}
}
