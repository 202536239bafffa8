/*
 * Drives the country-fight heads-up display. Server responses arrive through property setters for
 * map state, buffs, scores and HP, and update the banners, countdown, buff icons, contribution and
 * HP readouts. Timed work runs through Invoke or InvokeRepeating keyed by method name, so a
 * scheduled method is cancelled by that same string before it is rescheduled. New buffs wait in
 * tempBuffs and are animated one at a time, while buffLists holds the icons shown in gridBuff.
 * Chat lines arrive from ChatManager, registered in Start and unregistered in OnDestroy, and are
 * shown one at a time, with later lines waiting in chatLists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.switchScene;
using com.think.manager.dialog;

public class CountryFightMain : MonoBehaviour, IChatUpdater {

	public UISprite[] spriteBanners;
	public UILabel labelFightToke;
	public UILabel LabelInspire;
	public UILabel LabelInspire2;
	public UISprite spritePlayerIcon;
	public UIGrid gridBuff;
	public TweenPosition tweenChat;
	public UILabel labelChat;
	public UILabel labelChatTip;
	public GameObject KillFireEffect;
	public GameObject attackBannerEffect;
	public GameObject defenceBannerEffect;
	public ActiveTweenGroup aKill;
	public UIButtonEventScript[] functionButtons;
	public UISlider sliderHp;
	public GameObject prfabsBuffEffect;
	public GameObject prfabsBuffEffect2;
	public Transform transBuffEffect;
	public GameObject objAddHpTip;
	public UILabel labelGongXian;
	public Transform tranAddHp;
    public Transform tranAddHp2;

	public UILabel lableFightTime;
	private bool chatOpen;
	/// <summary>
	/// Owning map viewer. CountryFightNotice, OnInspire keys 3 and 6 and OnPlayerDetailInfo
	/// dereference it, so it must be set before they run.
	/// </summary>
	public CountryFightMapViewer MParnt{get;set;}
	public UILabel[] labelFightScore;
	/// <summary>
	/// Seconds the HP tip stays visible after the latest HP change.
	/// </summary>
	private float closeAddHpTime = 3f;
	public float PlayerMaxHp{get;set;}
	/// <summary>
	/// Acts only on changes. isInit is false until the setter has run once, so the first change
	/// only moves the bar. Later changes also spawn a floating number for the difference: 800 then
	/// 750 spawns -50. Set PlayerMaxHp first, because the bar fill is the HP divided by it.
	/// </summary>
	public float PlayerHpValue
	{
		set
		{
			if(playerHp != value)
			{
			    if (isInit)
			    {
                    // The float difference is truncated to int for the floating number.
                    AddHp((int) (value - playerHp));
			        
			    }
                playerHp = value;
			    sliderHp.sliderValue = playerHp/PlayerMaxHp;
				Utils.SetActive(objAddHpTip,true);
				// Cancelling before rescheduling makes the tip hide 3 s after the most recent
				// change, not the first one.
				CancelInvoke("CloseAddHpTip");
				Invoke("CloseAddHpTip",closeAddHpTime);
			}
		    isInit = true;
		}
	}
	private int fightTimeValue;
    private bool isInit;
    private float playerHp;
	void Start () 
	{
		// Starts receiving chat lines through UpdateChat.
		ChatManager.instance.regist(this,true);
	}

	void CloseAddHpTip()
	{
		Utils.SetActive(objAddHpTip,false);
	}

	public string CountryFightNotice
	{
		set
		{
			MParnt.AddViewTip2(Param.COUNTRY_FIGHT_NOTICE,MParnt.gameObject,value);
		}
	}

	private ClanFightMapResponse response;
	/// <summary>
	/// Applies a map response. It updates the kill count, sets the banner sprites indexed by clan
	/// id minus one (clan 1 uses bannerName[0]) and, when a countdown is present, restarts the
	/// one-second ticker. Re_type 0 clears timeTie, and nothing shown here sets it again, so the
	/// suffix stays off for later responses.
	/// </summary>
	public ClanFightMapResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			this.response = value;
			if(response.__isset.clanFightPlayerSelfResponse)
			{
				KillNum = response.ClanFightPlayerSelfResponse.WinnerKillNum;
			}

			spriteBanners[0].spriteName = GameCache.bannerName[response.AttackClanId - 1];
			spriteBanners[1].spriteName = GameCache.bannerName[response.DefendClanId - 1];
			
			if(response.__isset.count_down)
			{
				fightTimeValue = response.Count_down;
				// Thirty seconds or less starts red; otherwise the label is green until the ticker
				// reaches exactly 30.
				if(fightTimeValue <= 30)
				{
					lableFightTime.color = Color.red;
				}
				else
				{
					lableFightTime.color = Color.green;
				}
				if(response.Re_type == 0)
				{
					timeTie = string.Empty;
				}
				CancelInvoke("UpdateCountryFightTime");
				InvokeRepeating("UpdateCountryFightTime",0f,1f);
			}

			spritePlayerIcon.spriteName = Convert.ToString(PlayerManager.instance.GetProperty(Property.icon));
		}
	}
	private string timeTie = "([ffa800]后开战[-])"; 
	/// <summary>
	/// Shows the current value and then decrements it. A start of 31 shows 31 and turns red as the
	/// value becomes 30. At 1 it shows 1, reaches 0, stops the ticker and, for Re_type 1, sends
	/// request (0, 0).
	/// </summary>
	private void UpdateCountryFightTime()
	{
	    lableFightTime.text = Utils.GetDurationTimeString(fightTimeValue--) + timeTie;
		if(fightTimeValue <= 0)
		{
			CancelInvoke("UpdateCountryFightTime");
			if(response.Re_type == 1)
			{
				RequestFactory.SendClanFightRequest(0,0);
			}
		}
		if(fightTimeValue == 30)
		{
			lableFightTime.color = Color.red;
		}
    }

	/// <summary>
	/// Index 0 holds the attacker's score and index 1 the defender's.
	/// </summary>
	public void SetFightScore(int attackIntegral,int defendIntegral)
	{
		labelFightScore[0].text = Convert.ToString(attackIntegral);
		labelFightScore[1].text = Convert.ToString(defendIntegral);
	}

	private int killNum;
	/// <summary>
	/// Only raises the stored count; lower or equal values are ignored.
	/// </summary>
	public int KillNum
	{
		set
		{
			if(value > killNum )
			{
				
				killNum = value;
			}
		}
	}
	private bool isOnOpenUi;
	/// <summary>
	/// The kill fire effect appears only when the stored kill count is at least 10, because
	/// isOnOpenUi is already true by the time it is tested.
	/// </summary>
	private void OnOpenUi()
	{
		isOnOpenUi = true;
		Utils.SetActive(KillFireEffect,killNum >= 10 && isOnOpenUi);
	}

	/// <summary>
	/// Adds a buff icon and repositions the grid at once, skipping buffs whose remaining time is 0.
	/// </summary>
	public ClanFightPlayerBuffResponse BuffResponse2
	{
		set
		{
			if(value.RemainingTime != 0)
			{
				InitFightBuff(value,true);
			}
		}
	}
	private List<CountryBuffAddEffect> buuEffects;
	/// <summary>
	/// Re_type 1 removes a buff: its icon is destroyed, and the matching effect is zeroed, flagged
	/// deleted and dropped from buuEffects. For any other Re_type, a buff whose id already has an
	/// icon gets its data replaced. An unknown id with Re_type 0 is queued for the add animation.
	/// Both paths also feed the buff detail viewer when it is open.
	/// </summary>
	public ClanFightPlayerBuffResponse BuffResponse
	{
		set
		{
			ClanFightPlayerBuffResponse buffResponse = value;

			bool isEffect = false;
			for(int i = 0; i < buffLists.Count; i++)
			{
				if(buffLists[i].Response.Id == buffResponse.Id)
				{
					if(buffResponse.Re_type == 1)
					{
						OnDelCd(buffLists[i]);
						if(buuEffects != null)
						{
							for(int j = 0,max = buuEffects.Count;j < max;j ++)
							{
							    if (buuEffects[j].Response != null && buuEffects[j].Response.Id == buffResponse.Id)
							    {
							        buuEffects[j].Response.RemainingTime = 0;
							        buuEffects[j].IsDel = true;
							        break;
							    }

							}
						}
					}
					else
					{
						buffLists[i].Response = buffResponse;
						isEffect = true;
						
					}
					break;
				}
			}
			// This pass runs whether or not an icon matched, and removes the first tracked effect
			// with this id.
			if(buuEffects != null && buffResponse.Re_type == 1)
			{
				for(int i = 0,max = buuEffects.Count;i < max;i++)
				{
					if(buuEffects[i].Response.Id == buffResponse.Id)
					{
						buuEffects[i].IsDel = true;
						buuEffects.RemoveAt(i);
						break;
					}
				}
				
			}
			if(isEffect == false && buffResponse.Re_type == 0)
			{
				if(tempBuffs == null)
				{
					tempBuffs = new List<ClanFightPlayerBuffResponse>();
				}
				if(buuEffects == null)
				{
					buuEffects = new List<CountryBuffAddEffect>();
				}
				tempBuffs.Add(buffResponse);
				// Starts the animation chain only when it is idle; a running chain picks up the
				// new entry on its next step.
				if(isAddBuff == false)
				{
					AddBuffEffect();
				}
				
			}

			// Scene 60901 is the same viewer that OnPlayerInfo loads.
			CountryFightBufferDetailViewer viewer = SceneManager.Instance.getSceneViewer<CountryFightBufferDetailViewer>(60901);
			if(viewer != null)
			{
				if(buffResponse.Re_type == 1)
				{
					viewer.DelBuffCd = buffResponse.Id;
				}
				else
				{
					viewer.BuffResponse = buffResponse;
				}
				
			}
		}
	}

	private float addBuffTime;
	private bool isAddBuff;
	private List<ClanFightPlayerBuffResponse> tempBuffs;

	/// <summary>
	/// Seconds between successive queued buff animations.
	/// </summary>
	private const float maxBuffTime = 1.7f;
	/// <summary>
	/// Self-rescheduling step that takes the head of tempBuffs and spawns its effect under
	/// transBuffEffect, using the second prefab when the remaining time is 0. If the buff carries
	/// Occupy_detail, it opens a country trumpet dialog. It tracks the effect, dequeues the buff
	/// and calls itself again 1.7 s later. An empty queue clears isAddBuff so the next BuffResponse
	/// restarts the chain.
	/// </summary>
	private void AddBuffEffect()
	{
		if(tempBuffs != null && tempBuffs.Count > 0)
		{
			isAddBuff = true;
			this.addBuffTime = UnityEngine.Time.time;
			CountryBuffAddEffect effect = Utils.getInst(this.transBuffEffect.gameObject,tempBuffs[0].RemainingTime == 0 ? prfabsBuffEffect2 : prfabsBuffEffect).GetComponent<CountryBuffAddEffect>();
			effect.FightMain = this;
			effect.Response = tempBuffs[0];
			if(tempBuffs[0].Occupy_detail != null)
			{
				DialogItem dialogItem = new DialogItem();
				dialogItem.dialogType = DialogType.TrumpetCountry;
				dialogItem.requestType = (int)ReminderSource.Type.TrumpetCountry;
				dialogItem.confirmType = (int)ReminderSource.CurrentAction.NoMore;
				dialogItem.content = tempBuffs[0].Occupy_detail;
				SceneManager.Instance.noticeView.OpenDialog(dialogItem);
			}
			this.buuEffects.Add(effect);
			tempBuffs.RemoveAt(0);
			Invoke("AddBuffEffect",maxBuffTime);
		}
		else
		{
			isAddBuff = false;
		}
	}

	/// <summary>
	/// Stops tracking the effect and destroys its object; does nothing if no buff has ever been
	/// queued.
	/// </summary>
	public void DelBuffEffect(CountryBuffAddEffect bEff)
	{
		if(buuEffects != null)
		{
			buuEffects.Remove(bEff);
			Utils.SetActive(bEff.gameObject,false);
			Destroy(bEff.gameObject);
		}
	}

	
	/// <summary>
	/// Replaces all icons: it destroys the old ones, builds one per list entry without
	/// repositioning, and repositions the grid once at the end.
	/// </summary>
	public ClanFightPlayerBuffListResponse BuffListResponse
	{
		set
		{
			for(int i = 0; i < buffLists.Count; i++)
			{
				Utils.SetActive(buffLists[i].gameObject,false);
				// Immediate destruction removes the old children before gridBuff.Reposition runs
				// in this same frame.
				DestroyImmediate(buffLists[i].gameObject);
			}
			buffLists.Clear();
			ClanFightPlayerBuffListResponse listResp = value;
			for(int i = 0,max =listResp.BuffList.Count;i < max;i++)
			{
				InitFightBuff(listResp.BuffList[i],false);

			}
			gridBuff.Reposition();
		}

	}
	List<CountryFightBufferItem> buffLists = new List<CountryFightBufferItem>();
	/// <summary>
	/// Spawns an icon under the grid and records it in buffLists. If the prefab is missing, nothing
	/// is added.
	/// </summary>
	private void InitFightBuff(ClanFightPlayerBuffResponse resp,bool isReposition)
	{
		UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_MAIN_BUFF_ITEM);
		if(prefab != null)
		{
			CountryFightBufferItem buffItem = Utils.getInst(this.gridBuff.gameObject,prefab).GetComponent<CountryFightBufferItem>();
			buffItem.IsFlicker = true;
			buffItem.IsCallBack = true;
			buffItem.MParnt = this.gameObject;
			buffItem.Response = resp;
			buffLists.Add(buffItem);
			if(isReposition)
			{
				gridBuff.Reposition();
			}
		}
	}

	/// <summary>
	/// Destroys the first icon whose id matches the given item, then repositions the grid even when
	/// none matched.
	/// </summary>
	private void OnDelCd(CountryFightBufferItem buffItem)
	{
		for(int i = 0,max = buffLists.Count;i < max;i++)
		{
			if(buffLists[i].Response.Id == buffItem.Response.Id)
			{
				Utils.SetActive(buffLists[i].gameObject,false);
				DestroyImmediate(buffLists[i].gameObject);
				buffLists.RemoveAt(i);
				break;
			}
		}
		gridBuff.Reposition();
	}
	/// <summary>
	/// Key 1 loads the buff detail viewer and feeds it every current buff in order; key 2 does
	/// nothing.
	/// </summary>
	private void OnPlayerInfo(int keyEvent)
	{
		switch(keyEvent)
		{
		case 1:
			CountryFightBufferDetailViewer viewer = SceneManager.Instance.loadScene<CountryFightBufferDetailViewer>(60901);
			for(int i = 0,max =buffLists.Count;i < max;i++)
			{
				viewer.BuffResponse = buffLists[i].Response;
			}
			
			break;
		case 2:
			break;
		}
	}

	/// <summary>
	/// Key 1 sends request type 2 and key 2 shows a tip. Key 3 sends request 12 with the current
	/// stronghold, but only while in fight state. Key 4 toggles the chat panel tween and hides the
	/// chat tip when it closes. Key 5 opens the chat scene and key 6 asks the parent to reset.
	/// </summary>
	private void OnInspire(int keyEvent)
	{
		switch(keyEvent)
		{
			
		case 1:
            RequestFactory.SendClanFightRequest(2, 0);
			break;
		case 2:
            SceneManager.Instance.AddTips("功能暂未开放");
			break;
		case 3:
			if(isFightState)
			{
				RequestFactory.SendClanFightRequest(12,MParnt.CurrentPlayerStrongholdId);
			}
			break;
		case 4:
			tweenChat.Play(!chatOpen);

			chatOpen = !chatOpen;
			if(chatOpen == false)
			{
				Utils.SetActive(labelChatTip.gameObject,chatOpen);
			}
			break;
		case 5:
		OnChat();
			break;
		case 6:
			MParnt.ResetCountryFight();
			break;
		}
	}
	/// <summary>
	/// Makes the chat tip's visibility match the panel's open state.
	/// </summary>
	private void OnChatMove()
	{
		Utils.SetActive(labelChatTip.gameObject,chatOpen);
	}

	private bool isFightState;
	private int fightLightId;
	/// <summary>
	/// Gates OnInspire key 3; CloseFightLight clears the flag again.
	/// </summary>
	public bool IsFightState
	{
		set
		{
			this.isFightState = value;
		}

	}
	
	private void CloseFightLight()
	{
		isFightState = false;
		SceneManager.Instance.closeHightLight(fightLightId);
	}

	/// <summary>
	/// The label's resting position, captured on the first scroll; zero means it has not been
	/// captured yet.
	/// </summary>
	private Vector3 vInitChat = Vector3.zero;
	/// <summary>
	/// Messages waiting while another line is on screen.
	/// </summary>
	private List<string> chatLists = new List<string>(5);
	/// <summary>
	/// A message at least 3 lines tall scrolls up after a 4 s delay, moving 30 units and taking 1.2
	/// s per line. For example, 4 lines rise 120 units over 4.8 s and then call EndChatPosition.
	/// Shorter messages stay for 2.5 s. Both paths end in AddChatByTime, which shows the next
	/// queued line.
	/// </summary>
	private void AddChat(string msg)
	{
		labelChat.text = msg;
		if(labelChat.relativeSize.y >= 3f)
		{
			Vector3 initPos = labelChat.gameObject.transform.localPosition;
			if(vInitChat == Vector3.zero)
			{
				vInitChat = initPos;
			}
			TweenPosition tp = labelChat.gameObject.AddComponent<TweenPosition>();
			tp.from = initPos;
			Vector3 toPos = initPos;
			toPos.y += labelChat.relativeSize.y * 30f;
			tp.to = toPos;
			tp.delay = 4f;
			tp.duration = labelChat.relativeSize.y * 1.2f;
			tp.eventReceiver = this.gameObject;;
			tp.callWhenFinished = "EndChatPosition";
		}
		else
		{
			Invoke("AddChatByTime",2.5f);
		}



	}

	private void EndChatPosition()
	{
		labelChat.text = string.Empty;
		TweenPosition t = labelChat.gameObject.GetComponent<TweenPosition>();
		if(t != null)
		{
			DestroyImmediate(t);
		}
		labelChat.transform.localPosition = vInitChat;
		Invoke("AddChatByTime",0.2f);
	}

	private void AddChatByTime()
	{
		// An empty label marks the slot free, so UpdateChat shows a new message directly instead
		// of queueing it.
		labelChat.text = string.Empty;
		if(chatLists.Count > 0)
		{
			AddChat(chatLists[0]);
			chatLists.RemoveAt(0);
		}
	}
	/// <summary>
	/// Text already on the label means a line is showing, so the new one waits in chatLists.
	/// </summary>
	public void UpdateChat(ChatResponse response)
	{
		if(string.IsNullOrEmpty(labelChat.text))
		{
			AddChat(response.Content);
		}
		else
		{
			chatLists.Add(response.Content);
		}
	}

	/// <summary>
	/// Reports the chat type this updater handles to ChatManager.
	/// </summary>
	public byte getChatType()
	{
		return 2;
	}

	/// <summary>
	/// Selects navigation pane index 2 of scene 60055 and deselects the others before loading it.
	/// If the scene item is not found, the scene loads without any preselection.
	/// </summary>
	private void OnChat()
	{
        var item = SceneSwitchManager.instance.GetSceneItem(60055);
        if (item != null)
        {
            int index = 2;
            item.NaviPaneItems[index].Selection = true;
            for (int i = 0, imax = item.NaviPaneItems.Count; i < imax; ++i)
            {
                if (i != index)
                {
                    item.NaviPaneItems[i].Selection = false;
                }
            }
        }
        SceneManager.Instance.loadScene(60055);
	}

	public string AttackCountryName{get;set;}
	public string DefenceCountryName{get;set;}
	private ClanfightPartScoreResponse scoreResponse;
	/// <summary>
	/// The first response is stored as given; later ones merge only the fields flagged as set. A
	/// contribution change spawns a floating label: 120 to 150 shows a green +30, and 150 to 140
	/// shows a red -10. No change, or a first response, writes the total straight to labelGongXian.
	/// The merged result then goes to the score viewer if it is open.
	/// </summary>
	public ClanfightPartScoreResponse ScoreResponse
	{
		get{return scoreResponse;}
		set
		{
			int temp = 0;
			if(scoreResponse == null)
			{
				scoreResponse = value;
			}
			else
			{
				ClanfightPartScoreResponse tempScoreResponse = value;
				if(tempScoreResponse.__isset.attackScore)
				{
					scoreResponse.AttackScore = tempScoreResponse.AttackScore;
				}
				if(tempScoreResponse.__isset.defendScore)
				{
					scoreResponse.DefendScore = tempScoreResponse.DefendScore;
				}
				if(tempScoreResponse.__isset.attackMaxKillNumName)
				{
					scoreResponse.AttackMaxKillNumName = tempScoreResponse.AttackMaxKillNumName;
				}
				if(tempScoreResponse.__isset.attackMaxKillNum)
				{
					scoreResponse.AttackMaxKillNum = tempScoreResponse.AttackMaxKillNum;
				}
				if(tempScoreResponse.__isset.defendMaxKillNumName)
				{
					scoreResponse.DefendMaxKillNumName = tempScoreResponse.DefendMaxKillNumName;
				}
				if(tempScoreResponse.__isset.defendMaxKillNum)
				{
					scoreResponse.DefendMaxKillNum = tempScoreResponse.DefendMaxKillNum;
				}
				if(tempScoreResponse.__isset.attackEnergy)
				{
					scoreResponse.AttackEnergy = tempScoreResponse.AttackEnergy;
				}
				if(tempScoreResponse.__isset.defendEnergy)
				{
					scoreResponse.DefendEnergy = tempScoreResponse.DefendEnergy;
				}
				if(tempScoreResponse.__isset.attackContribute)
				{
					scoreResponse.AttackContribute = tempScoreResponse.AttackContribute;
				}
				if(tempScoreResponse.__isset.defendContribute)
				{
					scoreResponse.DefendContribute = tempScoreResponse.DefendContribute;
				}
				if(tempScoreResponse.__isset.win_money)
				{
					scoreResponse.Win_money = tempScoreResponse.Win_money;
				}
				if(tempScoreResponse.__isset.draw_money)
				{
					scoreResponse.Draw_money = tempScoreResponse.Draw_money;
				}
				if(tempScoreResponse.__isset.contribute)
				{
					// The difference is taken before the stored value is overwritten.
					temp = tempScoreResponse.Contribute - scoreResponse.Contribute;
					scoreResponse.Contribute = tempScoreResponse.Contribute;
				}
				if(tempScoreResponse.__isset.scoreSource)
				{
					scoreResponse.ScoreSource = tempScoreResponse.ScoreSource;
				}
			}
			if(temp == 0)
			{
				labelGongXian.text = Convert.ToString(scoreResponse.Contribute);
			}
			else
			{
				UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_GONGXIAN);
				GameObject obj = Utils.getInst(labelGongXian.gameObject.transform.parent.gameObject,prefab);
				UILabel temLabel = obj.GetComponentInChildren<UILabel>();
				ActiveTweenGroup activeTweenGroup = obj.GetComponentInChildren<ActiveTweenGroup>();
				// On this path labelGongXian keeps its old text; OnEffect writes the merged total
				// into it.
				activeTweenGroup.eventReceiver = gameObject;
				if(temp > 0)
				{
					temLabel.text ="+" + temp;
					temLabel.color = Color.green;
				}
				else if(temp < 0)
				{
					temLabel.text ="-" + (-temp);
					temLabel.color = Color.red;
				}
			}
			CountryPartScore viewer = SceneManager.Instance.getSceneViewer<CountryPartScore>(60909);
			if(viewer != null)
			{
				viewer.Response = scoreResponse;
			}
		}
	}



	/// <summary>
	/// Opens score scene 60909 only once a score response exists, passing the player's camp and
	/// both country names.
	/// </summary>
	void OnPlayerDetailInfo()
	{
		if(scoreResponse != null)
		{
			CountryPartScore viewer = SceneManager.Instance.loadScene<CountryPartScore>(60909);
			viewer.SetCountryname(this.MParnt.SelfPlayerCamp,AttackCountryName,DefenceCountryName);
			viewer.Response = scoreResponse;
		}
	}

	void OnDestroy()
	{
		// Stops chat updates for this destroyed component.
		chatLists.Clear();chatLists = null;
		ChatManager.instance.unregist(this);
    }

	/// <summary>
	/// Spawns prefab config 40304 under tranAddHp for gains and under tranAddHp2 for zero or
	/// losses. Pve3Hp animates the amount and names EndHpAnim on this object as its callback.
	/// </summary>
	void AddHp(int hp)
    {
        var item = PrefabComponentManager.instance.GetPrefabComponentConfig(40304);
		GameObject tem = Utils.getInst(hp >0 ?this.tranAddHp.gameObject : tranAddHp2.gameObject,Resources.Load(item.Path));
		Pve3Hp pve3Hp = tem.GetComponent<Pve3Hp>();
		pve3Hp.startHpAnim(hp, false,this.gameObject,"EndHpAnim");
	}
	void OnEffect()
	{
		// Shows the merged contribution total held in scoreResponse.
		labelGongXian.text = Convert.ToString(scoreResponse.Contribute);
	}
}
