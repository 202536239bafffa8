/*
 * Cross-server war lobby. Assigning Response starts or restarts a one-second countdown, sets the
 * rule text, configures the apply button by activity state and syncs the honor-player rows.
 * Existing rows in itemList are reused in place; extra ones are destroyed from the end, and
 * missing ones are created under mGrid before it is repositioned. In state 0 the button is
 * disabled, and in state 1 it either applies or shows the applied status. In state 2 and above it
 * sends a request and leaves the screen.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.switchScene;

public class CrossServerWar1ViewScript : SceneViewer
{
	/// <summary>
	/// Set in _OnAwake and cleared in _OnDestroy; as an instance field it is reachable only through
	/// a reference to this object.
	/// </summary>
	[NonSerialized]
	public CrossServerWar1ViewScript Instance;
	
	public GameObject mKuaFuPlayerInfoItem;
	public GameObject mBtnApply;
	public UILabel mLblKuaFuMsg;
	public UILabel mLblRule;
	public UILabel mLblTaoTaiTime;
	public UIGrid mGrid;
	public UILabel mLblJiFen;
	public UITexture mTex;
	
	private int fightTimeValue;
	
	private NewCrossServerKingsFightResponse response;
	public NewCrossServerKingsFightResponse Response
	{
		get{ return response;}
		set{response = value;Init();}
	}
	
	List<CSKuaFuPlayerInfoItem> itemList = new List<CSKuaFuPlayerInfoItem>();
	
	protected override 	void _OnAwake ()
	{
		Instance = this;
		base._OnAwake();
	}
	
	void Init()
	{
		if(response.TaoTaiTime != 0)
		{
			fightTimeValue = (int)response.TaoTaiTime;
			// Cancels first so that a new response restarts the countdown instead of running two
			// timers.
			CancelInvoke("UpdateCountryFightTime");
			InvokeRepeating("UpdateCountryFightTime", 0f, 1f);
		}
		else
		{
			mLblTaoTaiTime.text = "跨服战已开启，报名的主公们可以点击参战。";
		}
		
		if(response.Active_state > 2)
		{
			mLblJiFen.text = "等级         玩家      战区         晋级      助威";
		}
		
		mLblRule.text = response.ActiveDesc;
		GetCSActivityState(response.Active_state);
		
		List<NewCrossServerKingsHonorPlayerResponse> playerList = Response.HonorPlayerList;
		
		// Reuse path. For example, 5 rows and 3 players destroys rows 4 and 3, then refreshes the
		// remaining 3; 3 rows and 5 players refreshes 3 and creates 2.
		if(itemList != null && playerList !=null && itemList.Count>0)
		{
			if(itemList.Count > playerList.Count)
			{
				for (int i = itemList.Count - 1; i >= playerList.Count; i--) {
					UnityEngine.Object.Destroy(itemList[i].gameObject);
					itemList.RemoveAt(i);
				}
			}
			
			for (int i = 0; i < itemList.Count; i++) {
				// isColAble is set before Response because Init reads it while setting up the
				// cheer button; once cleared, nothing here sets it back to true.
				if(response.SurplusSupportNum <=0)
				{
					itemList[i].isColAble = false;
				}
				itemList[i].Response = playerList[i];
			}
			
			if(playerList.Count > itemList.Count)
			{
				for (int i = itemList.Count; i < playerList.Count; i++) {
					CSKuaFuPlayerInfoItem item2 = Utils.getInst(mGrid.gameObject,mKuaFuPlayerInfoItem).GetComponent<CSKuaFuPlayerInfoItem>();
					if(response.SurplusSupportNum <=0)
					{
						item2.isColAble = false;
					}
					item2.Response = playerList[i];
					itemList.Add(item2);
				}
			}
			mGrid.Reposition();
		}
		else if(playerList != null && playerList.Count > 0 )
		{
			// First fill, when no rows exist yet; only this path hides the message label, and a
			// null or empty list adds nothing.
			mLblKuaFuMsg.gameObject.SetActive(false);
			
			for (int i = 0; i < playerList.Count; i++) {
				CSKuaFuPlayerInfoItem item2 = Utils.getInst(mGrid.gameObject,mKuaFuPlayerInfoItem).GetComponent<CSKuaFuPlayerInfoItem>();
				if(response.SurplusSupportNum <=0)
				{
					item2.isColAble = false;
				}
				item2.Response = playerList[i];
				itemList.Add(item2);
			}
			mGrid.Reposition();
		}		
	}
	
	void GetCSActivityState(int state)
	{
		switch (state) {
		case 0:
			mBtnApply.collider.enabled = false;
			mLblKuaFuMsg.text = "比赛还未开起来,请耐心等候";
			// Removing the TweenScale stops the button's scaling animation.
			Destroy(mBtnApply.gameObject.GetComponentInChildren<TweenScale>());
			break;
		case 1:
			if(!response.IsApply)
			{
				mBtnApply.collider.enabled = true;
				mLblKuaFuMsg.text = "报名已经开启，点击右下角报名参加";
				UIEventListener.Get(mBtnApply).onClick = GotoApply;
			}
			else
			{
				mLblKuaFuMsg.text = "你已报名成功，请耐心等待比赛开始";
				ChangeTex(mTex,10279);
				mBtnApply.collider.enabled = false;
				Destroy(mBtnApply.gameObject.GetComponentInChildren<TweenScale>());
			}
			break;
		case 2:
			mBtnApply.collider.enabled = true;
			
			ChangeTex(mTex,10278);
			
			UIEventListener.Get(mBtnApply).onClick = GotoKuFuZhan2;
			break;
		default:
			mBtnApply.collider.enabled = true;
			ChangeTex(mTex,10278);
			
			UIEventListener.Get(mBtnApply).onClick = GotoKuFuZhan5;
			break;
		}
	}
	
	void ChangeTex(UITexture tex ,int icon)
	{
		Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
		Texture2D tex2 = Utils.LoadTextureAsResource("UI/" + icon) as Texture2D;
		mat.mainTexture = tex2;
		tex.material = mat;
	}
	
	void GotoApply(GameObject go)
	{
		RequestFactory.SendNewCrossServerKingsFightRequest(1, -1, -1, -1, -1, null);
	}
	
	void GotoKuFuZhan2(GameObject go)
	{
		RequestFactory.SendNewCrossServerKingsFightRequest (8, -1,-1, -1, -1, null);
		OnBack();
	}
	
	void GotoKuFuZhan5(GameObject go)
	{
		RequestFactory.SendNewCrossServerKingsFightRequest (2, -1,-1, -1, -1, null);
		OnBack();
	}
	
	void CanApply(bool isCan)
	{
		mBtnApply.collider.enabled = isCan;
		mLblKuaFuMsg.text = isCan?"报名已经开启，点击右下角报名参加":"还未开战，还请耐性等待活动开启";
	}

	void BackToMain() 
	{
		OnBack();
	}
	
	void OnHelp()
	{
		// Opens the help scene only when the scene item has help text.
		SceneItem item = SceneSwitchManager.instance.GetSceneItem( SceneId );
		if(!string.IsNullOrEmpty(item.Help))
		{
			HelpViewer help = this.SceneManager.loadScene<HelpViewer>( 60061);
			help.ClostAsk();
			help.HelpText = item.Help;
		}
	}

	#region _OnDestroy
	protected	override	void _OnDestroy ()
	{
		base._OnDestroy ();
		Instance = null;
	}
	#endregion
	
	void UpdateCountryFightTime()
	{
		// The post-decrement shows the current value and then counts down. Starting from 61, the
		// first tick shows "01分钟01秒"; the label turns red once the value drops below 60, and the
		// timer stops when it reaches 0.
		mLblTaoTaiTime.text = "距离跨服战开战还有："+GetTaoTaiDurationTimeString(fightTimeValue--);
		if(fightTimeValue <= 0)
		{
			CancelInvoke("UpdateCountryFightTime");
		}
		
		if (fightTimeValue < 60) {
			mLblTaoTaiTime.color = Color.red;
		}
	}
	
	public static string GetTaoTaiDurationTimeString(int duration) //时间显示格式0天00时00分00秒
	{
	    // Zero days and zero hours are left out, while minutes and seconds always show two digits.
	    // For example, 90061 gives day 1, hour 25-24=1, min 1 and sec 1, which is "1天01小时01分钟01秒".
	    int sec = duration % 60;
	    int min = duration / 60 % 60;
	    int hour = duration / 3600;
	    int day = duration / 86400;
	
	    string dur = string.Empty;
	    if (day > 0) 
		{
	        dur += day + "天";
	        hour -= 24 * day;
	    }
		
	    if (hour >= 10) 
		{
	        dur += hour + "小时";
	    }
	    else if (hour >= 1 && hour < 10)
		{
	        dur += "0" + hour + "小时";
	    }
		
	    if (min >= 10) 
		{
	        dur += min + "分钟";
	    }
	    else if (min >= 1 && min < 10) 
		{
	        dur += "0" + min + "分钟";
	    }
	    else
		{
	        dur += "00分钟";
	    }
	
	    if (sec >= 10) 
		{
	        dur += sec + "秒";
	    }
	    else 
		{
	        dur += "0" + sec + "秒";
	    }
	
	    return dur;
	}
}
