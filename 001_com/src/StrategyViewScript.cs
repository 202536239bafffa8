/*
 * Strategy screen with one tab per strategy type, two card slots for the selected type, and the
 * player's technique, gold and token. Start registers for those three properties (removed on
 * disable) and shows the cached strategy list or requests it. Picking a tab swaps the tab tweens
 * and slides the card panel out, and OnUpdateStrategy refills the cards and slides it back in.
 * Exchange buttons open the buy scene for gold or token.
 */
using UnityEngine;
using System;
using com.think.data.cache.player;
using com.think.messages;

public class StrategyViewScript : SceneViewer, PlayerPropertyUpdater {
	
	public UILabel labelTechnique;
	/// <summary>
	/// Static, so the selected type persists across instances of this screen.
	/// </summary>
	public static byte StrategyType = 0;
	public TweenPosition[] tStrategys;
	public TweenPosition tStrategy;
	public StrategyInfoScript[] stragtes;
	public UILabel[] labelStrategyTypeName;
	
	private int gold;
	private int token;
	private int strategyFrameValue;
	
	/// <summary>
	/// Labels for types 0 to 3; index 4 is empty and is used to blank a tab.
	/// </summary>
	private string[] names = new string[]{"战\n阵\n系", "计\n谋\n系","外\n交\n系","幻\n术\n系",  string.Empty};
	
	protected override void _OnStart () {
		base._OnStart ();
		PlayerManager.instance.Regist(Property.technique, this, true);
		PlayerManager.instance.Regist(Property.gold, this, true);
		PlayerManager.instance.Regist(Property.token, this, true);
		//如果军策为空，发送请求
		if(GameCache.playerStrategy == null)
		{
			RequestFactory.SendPlayerStrategyRequest((byte)0, 0, 0);
		}
		else
		{
			UpdatePlayerStrategyList(GameCache.playerStrategy, true);
		}
	}
	
	protected override void _OnDisable ()
	{
		PlayerManager.instance.Unregist(Property.technique, this);
		PlayerManager.instance.Unregist(Property.gold, this);
		PlayerManager.instance.Unregist(Property.token, this);
		base._OnDisable ();
	}
	
	/// <summary>
	/// State 0 slides the panel back quickly with this object as event receiver; state 1 bounces it
	/// forward over one second with no receiver.
	/// </summary>
	private void SetTweenState(int state)
	{
		if(state == 0)
		{
			tStrategy.method = UITweener.Method.Linear;
			tStrategy.duration = 0.2f;
			tStrategy.eventReceiver = gameObject;
			tStrategy.Play(false);
		}
		else if(state == 1)
		{
			tStrategy.method = UITweener.Method.BounceIn;
			tStrategy.duration = 1f;
			tStrategy.eventReceiver = null;
			tStrategy.Play(true);
		}
		
	}
	
	public void AddPlayerStrategy(PlayerStrategyResponse ps)
	{
		// Fills slot 0 and animates it in when empty. Otherwise it updates whichever of the first
		// two slots has the same id, and ignores any other strategy.
		if(stragtes[0].Response == null)
		{
			stragtes[0].Response = ps;
			SetTweenState(1);
		}
		else if(stragtes[0].Response != null && stragtes[0].Response.Strategy_id == ps.Strategy_id)
		{
			stragtes[0].Response = ps;
		}
		else if(stragtes[1].Response != null && stragtes[1].Response.Strategy_id == ps.Strategy_id)
		{
			stragtes[1].Response = ps;
		}
	}
	
	public void UpdatePlayerStrategyList(PlayerStrategyListResponse response, bool isFirst)
	{
		int i = 0;
		// All tabs are blanked and both slots hidden first, so only types present in the response
		// get a name.
		for(int j = 0 ; j < labelStrategyTypeName.Length ; ++j)
		{
			labelStrategyTypeName[j].text = names[4];
		}
		Utils.SetActive(stragtes[0].gameObject, false);
		Utils.SetActive(stragtes[1].gameObject, false);
		foreach(PlayerStrategyResponse ps in response.ListStrategy)
		{
			labelStrategyTypeName[(int)ps.Strategy_type].text = names[(int)ps.Strategy_type];
			
			// Strategies of the selected type fill slots in list order; any beyond the slot count
			// are skipped.
			if(ps.Strategy_type == StrategyType && i < stragtes.Length)
			{
				Utils.SetActive(stragtes[i].gameObject, true);
				stragtes[i].Response = ps;
				i++;
			}
		}
		//如果第一次学会军策
		if(isFirst && response.ListStrategy.Count > 0)
		{
			tStrategys[StrategyType].eventReceiver = null;
			tStrategys[StrategyType].Play(true);
			SetTweenState(1);
		}
	}
	
	public void UpdatePlayerProperty(Property p, object value)
	{
		if(p == Property.technique)
		{
			labelTechnique.text = Convert.ToString(value);
		}
		else if(p == Property.gold)
		{
			gold = Convert.ToInt32(value);
		}
		else if(p == Property.token)
		{
			token = Convert.ToInt32(value);
		}
	}
	
	private void OnSelectionStrategy(int index)
	{
		if(GameCache.playerStrategy != null && GameCache.playerStrategy.ListStrategy.Count > 0)
		{
			bool flag = false;
			foreach(PlayerStrategyResponse ps in GameCache.playerStrategy.ListStrategy)
			{
				// index is one-based, so tab 1 checks type 0.
				if(ps.Strategy_type == index - 1)
				{
					flag = true;
					break;
				}
			}
			
			if(flag)
			{
				// StrategyType changes only after both tab tweens start, so the old tab is the one
				// played backward.
				if(StrategyType != index - 1)
				{
					tStrategys[index - 1].eventReceiver = gameObject;
					tStrategys[StrategyType].eventReceiver = gameObject;
					tStrategys[index - 1].Play(true);
					tStrategys[StrategyType].Play(false);
					tStrategy.eventReceiver = gameObject;
					tStrategy.Play(false);
					
					SetTweenState(0);
					
					StrategyType = (byte)(index - 1);
				}
			}
		}
		else
		{
			this.SceneManager.AddTips("尚未学会军策");
		}
	}
	
	private void OnUpdateStrategy(TweenPosition tween)
	{
		// A non-zero strategyFrameValue skips one refresh and is reset to zero.
		if(strategyFrameValue == 0)
		{
			UpdateStrategy();
			SetTweenState(1);
		}
		else
		{
			strategyFrameValue = 0;
		}
	}
	
	private void OnSpurt(int index)
	{
		if(index == 1 && gold == 0)
		{
			this.SceneManager.AddTips("元宝不足，无法兑换");
			return;
		}
		else if(index == 2 && token == 0)
		{
			this.SceneManager.AddTips("军令不足，无法兑换");
			return;
		}
		
		TechniqueBuyViewScript technique = global::SceneManager.Instance.loadScene<TechniqueBuyViewScript>(60051);
		// Button 1 opens buy type 3 (gold) and button 2 opens type 4 (token); a zero balance stops
		// earlier with a tip.
		technique.ButType = (byte)(2 + index);
	}
	
	internal void UpdateStrategy ()
	{
		UpdatePlayerStrategyList(GameCache.playerStrategy, false);
	}
}
