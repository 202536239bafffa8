/*
 * Screen controller that loads the slot list and routes responses to the HouGongGirl components by
 * HaremID. It also keeps a discounted gold total and the player's own gold, which arrives through
 * the PlayerPropertyUpdater registration.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.cache.player;

public class HouGongViewScript : SceneViewer,PlayerPropertyUpdater {

	public HouGongGirl[] girls;
	
	public UILabel labelGolds;
	
	public UILabel labelMyGold;
	
	private HaremListResponse response;
	
	private readonly string[] GIRL_TIPS = new string[]{"占领豫州获得","占领司隶获得","占领徐州获得","占领扬州获得", "占领西域获得"};
	
	/// <summary>
	/// Slots fill in list order, so girls needs at least Count entries, plus one when fewer than
	/// five come back. For example, 3 entries put GIRL_TIPS[3] into girls[3].
	/// </summary>
	public HaremListResponse Response{
		get{return response;}
		set{
			response = value;
			for(int i = 0, l = response.HaremList.Count; i < l; i++){
				girls[i].Response = response.HaremList[i];
			}
			if(response.HaremList.Count < 5){
				girls[response.HaremList.Count].addTip(GIRL_TIPS[response.HaremList.Count]);
			}
			if(response.__isset.messageList){
				foreach(int key in response.MessageList.Keys){
					HouGongGirl girl = getGirl(key);
					if(girl != null){
						girl.talkMessages = response.MessageList[key];
					}
				}
			}
			updateGolds();
		}
	}
	
	/// <summary>
	/// Also replaces the cached list entry so that updateGolds sums the new gold, which requires
	/// Response to have been set first.
	/// </summary>
	public HaremResponse HarmRes{
		set{
			HaremResponse harm = value;
			for(int i = 0, l = response.HaremList.Count; i < l; i++){
				if(response.HaremList[i].HaremID == harm.HaremID){
					response.HaremList[i] = harm;
				}
			}
			HouGongGirl girl = getGirl(harm.HaremID);
			if(girl != null){
				girl.Response = harm;
			}
			updateGolds();
		}
	}
	
	public HaremOperateResponse OperateResponse{
		set{
			HaremOperateResponse key = value;
			HouGongGirl girl = getGirl(key.HaremID);
			if(girl){
				girl.Operate = key;
			}
		}
	}
	
	public HaremOperateListResponse OperateListResponse{
		set{
			HaremOperateListResponse resp = value;
			foreach(HaremOperateResponse operate in resp.MessageList){
				HouGongGirl girl = getGirl(operate.HaremID);
				if(girl){
					girl.Operate = operate;
				}
			}
		}
	}
	
	public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value){
		if(p == com.think.data.cache.player.Property.gold){
			labelMyGold.text = Convert.ToString(value);
		}
	}
	
	
	#region MONO METHDOS
	// Use this for initialization
	protected override void _OnStart () {
		base._OnStart ();
		RequestFactory.SendHaremRequest(0,0);
		PlayerManager.instance.Regist(Property.gold, this, true);
	}
	
	/// <summary>
	/// Unregisters the gold listener that _OnStart added.
	/// </summary>
	public override void OnBack () {
		PlayerManager.instance.Unregist(Property.gold, this);
		base.OnBack ();
		SceneManager.BackScene();
	}
	
	#endregion
	
	/// <summary>
	/// The discount multiplies the sum and then truncates, so 155 at 0.5 gives 77.
	/// </summary>
	private void updateGolds(){
		int sum = 0;
		foreach(HaremResponse resp in response.HaremList){
			sum += resp.Gold;
		}
		if(response.__isset.discount){
			double gold = sum * response.Discount;
			sum = (int)gold;
		}
		
		labelGolds.text = sum + "元宝";
	}
	
	/// <summary>
	/// Slots without a response are skipped, and null is returned when no slot matches.
	/// </summary>
	private HouGongGirl getGirl(int haremId){
		foreach(HouGongGirl girl in girls){
			if(girl.Response != null && girl.Response.HaremID == haremId){
				return girl;
			}
		}
		return null;
	}
	
	private void OnHouGongs(){
		RequestFactory.SendHaremRequest(2, 0);
	}
}
