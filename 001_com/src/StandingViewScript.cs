/*
 * Ranking screen with a list of rank types and, for the selected type, a list of player rows.
 * Start requests type 0, and the Response setter rebuilds the type list. Clicking a type or
 * receiving a TopResponse for one goes through ScelecRank, which builds rows from cached data or
 * sends a request. Received rows are cached on the matching type entry, so reselecting that type
 * needs no new request.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;

public class StandingViewScript : SceneViewer
{
	public UILabel labelRank;
	public UILabel mlabelRank3;
	public UIGrid gridRank;
	private Object objRankItem;
	private List<StandingItem> rankList;
	public UIGrid gridRankListDetail;
	private Object objRankListDetailItem;
	private List<StandingRankDetailItem> rankDetailList;
	private Color[] rankColors;
	public UIDraggablePanel mPanel;
	private int rankType;
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		// Backgrounds for ranks 1, 2 and 3, indexed by rank minus one.
		rankColors = new Color[3];
		rankColors[0] = Color_.GetColor(255, 127, 107);
		rankColors[1] = Color_.GetColor(255, 215, 32);
		rankColors[2] = Color_.GetColor(145, 255, 232);
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		RequestFactory.SendTopRequest(0);
	}
	
	public TopResponse Response
	{
		set
		{
			TopResponse top = value;
			ClearRankList();
			ClearRankDetailLiat();
			if(top.__isset.top)
			{
				if(rankList == null)
				{
					rankList = new List<StandingItem>();
				}
				if(objRankItem == null)
				{
					objRankItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_ITEM);
				}
				foreach(TopTypeResponse tt in top.Top)
				{
					StandingItem item = Utils.getInst(gridRank.gameObject, objRankItem).GetComponent<StandingItem>();
					// Set before Response, whose setter reads MParnt.
					item.MParnt = this;
					item.Response = tt;
					rankList.Add(item);
				}
				gridRank.Reposition();
			}
		}
	}
	
	public TopTypeResponse TopResponse
	{
		set
		{
			TopTypeResponse tt = value;
			// isCurrent forces a rebuild when the reply is for the type already on screen.
			ScelecRank(tt, tt.Type == rankType, false);
			if(rankList != null)
			{
				foreach(StandingItem item in rankList)
				{
					if(item.Response.Type == tt.Type)
					{
						item.Response.Top = tt.Top;
						break;
					}
				}
			}
		}
	}
	
	private void ClearRankList()
	{
		if(rankList != null)
		{
			foreach(StandingItem item in rankList)
			{
				DestroyImmediate(item.gameObject);
			}
			rankList.Clear();
		}
	}
	
	private void ClearRankDetailLiat()
	{
		if(rankDetailList != null)
		{
			foreach(StandingRankDetailItem item in rankDetailList)
			{
				DestroyImmediate(item.gameObject);
			}
			rankDetailList.Clear();
		}
	}
	
	internal void ScelecRank(TopTypeResponse response, bool isCurrent, bool isSend)
	{
		// Reselecting the same type without isCurrent rebuilds nothing; the panel position is
		// still reset below.
		if(rankType != response.Type || isCurrent)
		{
			rankType = response.Type;
			labelRank.text = response.Type_value;
			// With no cached rows, the label switches and the row list is left as it is; a request
			// goes out only when isSend is set, as on a click.
			if(response.Top == null)
			{
				if(isSend)
				{
					RequestFactory.SendTopRequest(response.Type);
				}
			}
			else
			{
				if(objRankListDetailItem == null)
				{
					objRankListDetailItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_LIST_DETAIL_ITEM);
				}
				if(rankDetailList == null)
				{
					rankDetailList = new List<StandingRankDetailItem>();
				}
				else
				{
					ClearRankDetailLiat();
				}
				foreach(TopPlayerResponse tp in response.Top)
				{
					StandingRankDetailItem item = Utils.getInst(gridRankListDetail.gameObject, objRankListDetailItem).GetComponent<StandingRankDetailItem>();
					item.Response = tp;
					// Rows of type 16 have their collider disabled, so they receive no clicks.
					item.gameObject.collider.enabled = response.Type != 16;
					rankDetailList.Add(item);
					// Only Top_id 1 to 3 get a colour: Top_id 2 uses rankColors[1].
					if(tp.Top_id < 4)
					{
						item.BackgroundColor = rankColors[tp.Top_id - 1];
					}
				}
				gridRankListDetail.Reposition();
			}
		}
		mPanel.ResetPosition();
		// Type 16 labels the third column as country, other types as lord.
		mlabelRank3.text = response.Type == 16 ? "国家" : "主公";
	}
}
