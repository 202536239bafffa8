/*
 * Pages vertically through strategy cards in a draggable panel and shows the player's fight
 * capacity. Cards are added in order, and each remembers its page index. A drag end moves one page
 * forward or back, and a page change sends a detail request for that card's strategy. The
 * fight_capacity registration made in Start is removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.data.cache.player;
using com.think.messages;

public class StrategyListScript : ComponentViewer ,PlayerPropertyUpdater
{
	public GameObject objCG;
	public UIGrid gridStragegy;
	public GameObject pStragegy;
	public UIPanel panelDrag;
	public UILabel labelFightCapacity;
	public FunctionNotify notifStragegyLight;
	
	private byte currentStrategyIndex = 0;
	private bool isAddNewJ = false;
	private List<StrategyInfoScript> listStrategy = null;
	
	void Start () 
	{
		PlayerManager.instance.Regist(Property.fight_capacity, this, true);		
	}
	
	public void SendStrategyList () 
	{
	}

	void OnDestroy()
	{
		PlayerManager.instance.Unregist(Property.fight_capacity, this);
	}
	
	/// <summary>
	/// Acts only while isAddNewJ is set, and clears it so SetState runs once.
	/// </summary>
	public void OnReset()
	{
		if(isAddNewJ)
		{isAddNewJ = false;
			notifStragegyLight.SetState(3, 10);
		}
	}

	private bool isInit = true;
	
	public PlayerStrategyListResponse StrategyListResponse
	{
		set
		{
		}
	}
	
	public PlayerStrategyResponse StrategyResponse
	{
		set
		{
		}
	}
	
	private void AddStrategy(PlayerStrategyResponse ps)
	{
		StrategyInfoScript sis = Utils.getInst(gridStragegy.gameObject, pStragegy).GetComponent<StrategyInfoScript>();
		sis.Response = ps;
		// The page index is the count before adding, so the first card is page 0 and its name ends
		// in 0.
		byte pageIndex = (byte)listStrategy.Count;
		sis.PageIndex = pageIndex;
		sis.Viewer = this;
		sis.name = "JunCe" + pageIndex;
		listStrategy.Add(sis);
	}
	
	public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
	{
		if(p == Property.fight_capacity)
		{
			labelFightCapacity.text = Convert.ToString(value);
		}
	}
	
	internal void endDrag (byte pageIndex, bool forward)
	{
		int pi = pageIndex + (forward ? 1 : -1);
		
		// Clamped to the valid pages; with an empty list pi becomes -1, which switchPage ignores.
		if(pi < 0)
		{
			pi = 0;
		}
		else if(pi > listStrategy.Count - 1)
		{
			pi = listStrategy.Count - 1;
		}
		
		switchPage(pi, true);
		notifStragegyLight.CloseHightLight();
	}
	
	private void switchPage(int pageIndex, bool move)
	{
		if(pageIndex < listStrategy.Count)
		{
			if(move)
			{
				Vector3 posColliderCG = panelDrag.transform.localPosition;
				// Each page is 460 units tall, offset by 70, so page 2 puts the panel at y = 990.
				posColliderCG.y = 70 + pageIndex * 460;
				SpringPanel.Begin(panelDrag.gameObject, posColliderCG, 10f);
			}
			else
			{
				Vector4 closePos = panelDrag.clipRange;
				Vector3 lp = panelDrag.transform.localPosition;
				lp.y = 70 + pageIndex * 460;
				panelDrag.transform.localPosition = lp;
				// Moving the clip down by the same amount the panel moves up keeps the visible
				// window over the chosen page.
				closePos.y = -pageIndex *  460;
				panelDrag.clipRange = closePos;
			}
			
			//发送军策详细
			if(currentStrategyIndex != pageIndex)
			{
				currentStrategyIndex = (byte)pageIndex;
				GameCache.playerStrategy.Strategy_id = listStrategy[(int)currentStrategyIndex].Response.Strategy_id;
				RequestFactory.SendPlayerStrategyRequest((byte)2, listStrategy[(int)currentStrategyIndex].Response.Strategy_id, 0);
			}
		}
	}
	
}
