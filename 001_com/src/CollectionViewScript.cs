/*
 * Levy screen that requests collection data on start and redraws from each assigned
 * CollectResponse; its two press handlers send requests 1 and 2.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.io;

public class CollectionViewScript : SceneViewer
{
	/// <summary>
	/// Indices into viewInfo, which needs at least five labels in this order.
	/// </summary>
	private readonly byte COLLECT_TIMES = 0;
	
	private readonly byte COLLECT_MONEY = 1;
	
	private readonly byte COLLECT_PEOPLE = 2;
	
	private readonly byte COLLECT_GOLD = 3;
	
	private readonly byte COLLECT_TIPS = 4;
	
	public UILabel[] viewInfo;
	
	public CDListItemViewer cdItemViewer;
	
	private CollectResponse response;
	
	public CollectResponse Response {
		get{
			return this.response;
		}
		set{
			this.response = value;
			this.Init();
		}
	}
	
	/// <summary>
	/// 加载成功后调用的函数
	/// </summary>
	protected override void _OnStart ()
	{ 
		base._OnStart();
		RequestFactory.SendCollection(0);
	}
	
	#region Private Methods
	
	private void Init()
	{
		// Types 0 and 1 refresh the remaining count, money, support and cooldown, and only type 0
		// also refreshes the cost and tips. Type 2 updates money, support and cost, leaving the
		// count and cooldown as they were. Higher types change nothing.
		if (response.Type < 2) {
			if (response.ImposeNum > 0) {
				viewInfo[COLLECT_TIMES].text = "剩余征收次数： " + response.ImposeNum + " / " + response.MaxImposeNum;
				Utils.SetActive (cdItemViewer.gameObject, true);
			}
			else {
				// With no levies left, the count line shows the finished message and the cooldown
				// view is hidden.
				viewInfo[COLLECT_TIMES].text = "今日征收次数已完";
				Utils.SetActive (cdItemViewer.gameObject, false);
			}
			
			viewInfo[COLLECT_MONEY].text = String.Empty + response.Money;
			viewInfo[COLLECT_PEOPLE].text = String.Empty + response.PopularSupport;
			
			if (response.Type == 0) {
				viewInfo[COLLECT_GOLD].text = response.NeedGold + "元宝";
				viewInfo[COLLECT_TIPS].text = response.Desc;
			}
			
			cdItemViewer.Response = response.CdTimeResponse;
		}
		else if (response.Type == 2) {
			viewInfo[COLLECT_MONEY].text = String.Empty + response.Money;
			viewInfo[COLLECT_PEOPLE].text = String.Empty + response.PopularSupport;
			viewInfo[COLLECT_GOLD].text = response.NeedGold + "元宝";
		}
	}
	
	#endregion
	
	#region Event handler
	
	void OnPressColltionCmp()
	{
		RequestFactory.SendCollection(2);
	}
	
	void OnPressColltion()
	{
		RequestFactory.SendCollection(1);
	}
	
	#endregion
}
