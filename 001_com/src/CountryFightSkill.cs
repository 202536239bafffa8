/*
 * Runs the buff panel of the country fight. CountryFightSkillViewer builds one
 * CountryFightSkillItem per buff, keeps current morale from SetResourseData and decides whether a
 * chosen skill may be used. Each item counts down its own cooldown and reports clicks back through
 * MParnt. CountryFightSkillDetail shows one buff in a sliding panel, and CountryFightSkillEffect
 * plays the use effect, sends the use request with the buff id and destroys itself.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

/// <summary>
/// Country fight skill detail.
/// </summary>
public class CountryFightSkillDetail : MonoBehaviour {
	public UILabel labelFeatureName;
	public UILabel labelDesc;
	public UILabel labelDesc2;
	public UITexture textCard;
	public TweenPosition tweenMove;

	public ClanFightPlayerBuffResponse Response {
		set {
			ClanFightPlayerBuffResponse response = value;

			this.labelFeatureName.text = response.BuffName;
			this.labelDesc.text = response.Detail;
			this.labelDesc2.text = response.Energy + "士气";
			if(response.__isset.consume_type){
				string[] tipNames={"铜钱","元宝","","国家资源"};
				// Consume_type indexes tipNames directly and must be 0 to 3; its text follows the
				// consume amount.
				this.labelDesc2.text=this.labelDesc2.text+" "+ response.Consume_num+tipNames[response.Consume_type];
			}
			Texture tex = Utils.LoadTextureAsResource("ui/" + response.Icon);
			this.textCard.material=new Material(Shader.Find("Unlit/Transparent Colored"));;
			this.textCard.material.mainTexture = tex;
		}
	}
	
	public bool IsOpen {
		set {
			// Opening activates the panel and clears the tween receiver; closing sets the receiver
			// so MoveEnd hides the panel when the reverse tween ends.
			if(value){
				Utils.SetActive(this.gameObject,value);
				this.tweenMove.eventReceiver=null;
			}else{
				this.tweenMove.eventReceiver=this.gameObject;
			}
			this.tweenMove.Play (value);
		}
	}

	void MoveEnd()
	{
		Utils.SetActive (this.gameObject, false);
	}

	void CloseView()
	{
		this.IsOpen=false;
	}
}

/// <summary>
/// Country fight skill item.
/// </summary>
public class CountryFightSkillItem : MonoBehaviour {
	public UILabel labelFeatureName;
	public UILabel labelFeatureValue;
	public UITexture textCard;
	public UICheckbox checkHelp;
	public UISprite spriteCd;

	private ClanFightPlayerBuffResponse response;

	private float currentTime;
	private float maxTime;
	private  float updateTime = 0.05f;

	public CountryFightSkillViewer MParnt{ set; get; }

	public ClanFightPlayerBuffResponse Response {
		get{
			return response;
		}
		set {
			// The first response is kept whole; later ones are partial updates where only fields
			// flagged in __isset overwrite the stored copy, so unflagged fields keep their old
			// values.
			if(this.response==null){
				this.response=value;
			}else{
				ClanFightPlayerBuffResponse response = value;

				if(response.__isset.buffName){
					this.response.BuffName=response.BuffName;
				}
				if(response.__isset.icon){
					this.response.Icon=response.Icon;
				}
				if(response.__isset.remainingTime){
					this.response.RemainingTime=response.RemainingTime;
				}
				if(response.__isset.energy){
					this.response.Energy=response.Energy;
				}
				if(response.__isset.consume_type){
					this.response.Consume_type=response.Consume_type;
				}
				if(response.__isset.consume_num){
					this.response.Consume_num=response.Consume_num;
				}
				if(response.__isset.maxTime){
					this.response.MaxTime=response.MaxTime;
				}
				if(response.__isset.detail){
					this.response.Detail=response.Detail;
				}
				if(response.__isset.occupy_detail){
					this.response.Occupy_detail=response.Occupy_detail;
				}
			}

			this.labelFeatureValue.text = Convert.ToString(this.response.Energy);
			Texture tex = Utils.LoadTextureAsResource("ui/" + this.response.Icon);
			this.textCard.material=new Material(Shader.Find("Unlit/Transparent Colored"));;
			this.textCard.material.mainTexture = tex;
			// The cooldown mask fills by remaining over max time, so 3 remaining of 6 starts it
			// half full. The repeating timer is restarted rather than stacked when an update
			// arrives mid-cooldown.
			currentTime=this.response.RemainingTime;
			maxTime=this.response.MaxTime;
			spriteCd.fillAmount = currentTime/maxTime;
			if(currentTime>0){
				CancelInvoke("UpdateCdTime");
				InvokeRepeating("UpdateCdTime", updateTime, updateTime);
			}
		}
	}

	private void OnSelection()
	{
		// Only a finished cooldown lets the choice reach the viewer, which still checks morale.
		if (currentTime <= 0) {
			this.MParnt.SelectionSkil(response);	
		} else {
			SceneManager.Instance.AddTips("CD时间未到");
		}

	}
	
	/// <summary>
	/// 响应查看技能卡的显示
	/// </summary>
	private void OnCheckSkill()
	{
		this.MParnt.OnCheckSkill (this.response);
	}

	private void UpdateCdTime()
	{
		if (currentTime > 0) {
			// Each 0.05 s tick subtracts 0.05, so a 3 second cooldown takes about 60 ticks; the
			// timer stops on the first tick at or below zero.
			currentTime-=this.updateTime;
			spriteCd.fillAmount = currentTime/maxTime;
		} else {
			CancelInvoke("UpdateCdTime");
			currentTime=0;
		}
	}
}

/// <summary>
/// Country fight skill viewer.
/// </summary>
public class CountryFightSkillViewer : SceneViewer {
	public GameObject prfabsSKill;
	public UIGrid itemGrid;
	public UILabel labelGongXian;
	public UILabel labelShiQi;

	/// <summary>
	/// 响应查看技能卡详情显示
	/// </summary>
	public CountryFightSkillDetail SkillDetail;

	public GameObject prefabEffect;

	private List<CountryFightSkillItem> skillItems = new List<CountryFightSkillItem> ();

	private ClanFightPlayerBuffListResponse response;

	private int shiqi;
	private bool isLockUseSKill;

	public ClanFightPlayerBuffListResponse PointResponse {
		set {
			this.response = value;
			// Rows are appended for every buff without clearing skillItems, so each call adds to
			// the existing list.
			for (int i = 0, iMax = response.BuffList.Count; i < iMax; i++) {
				CountryFightSkillItem item=Utils.getInst(this.itemGrid.gameObject, this.prfabsSKill).GetComponent<CountryFightSkillItem>();
				item.Response=response.BuffList[i];
				item.MParnt=this;
				// Using the viewer's transform as radio root makes all the items' help checkboxes
				// one mutually exclusive group.
				item.checkHelp.radioButtonRoot=this.transform;
				this.skillItems.Add(item);
			}
			this.itemGrid.Reposition();
		}
	}
	
	public ClanFightPlayerBuffResponse BuffResponse {
		set {
			ClanFightPlayerBuffResponse response=value;
			for (int i = 0, iMax = skillItems.Count; i < iMax; i++) {
				// An update goes only to the item with the same buff Id; an Id with no item is
				// ignored.
				if (response.Id == this.skillItems [i].Response.Id) {
					this.skillItems [i].Response = response;
					break;
				}
			} 
		}
	}

	/// <summary>
	/// 响应查看技能卡的显示
	/// </summary>
	/// <param name="response">技能对应的请求回来的数据</param>
	internal void OnCheckSkill(ClanFightPlayerBuffResponse response)
	{
		Utils.SetActive (this.SkillDetail.gameObject, true);
		this.SkillDetail.Response = response;
		this.SkillDetail.IsOpen = true;
	}
	
	internal void SetResourseData(int param1, int param2)
	{
		labelGongXian.text=Convert.ToString(param1);
		labelShiQi.text=Convert.ToString(param2);
		this.shiqi = param2;
	}
	
	internal void SelectionSkil(ClanFightPlayerBuffResponse response)
	{
			// A skill fires only when its Energy is within current morale and no other use is in
			// progress; OnLockUseSKill releases the lock after 1.5 seconds.
			if ((response.Energy <= this.shiqi)) {
				if (!this.isLockUseSKill) {
					this.isLockUseSKill = true;
					Utils.getInst(this.gameObject, this.prefabEffect).GetComponent<CountryFightSkillEffect>().Response = response;
					Invoke("OnLockUseSKill", 1.5f);
				}
		} else {
				SceneManager.Instance.AddTips ("技能所需士气值不够!");
			}
		
	}

	private void OnLockUseSKill()
	{
		this.isLockUseSKill = false;
	}
}

/// <summary>
/// 技能使用 特效 显示
/// </summary>
public class CountryFightSkillEffect : MonoBehaviour {
	public GameObject objLight;
	public UITexture textCard;

	private ClanFightPlayerBuffResponse response;

	public ClanFightPlayerBuffResponse Response {
		set {
			response = value;

			Texture tex = Utils.LoadTextureAsResource("ui/" + response.Icon);
			this.textCard.material=new Material(Shader.Find("Unlit/Transparent Colored"));;
			this.textCard.material.mainTexture = tex;
		}
	}

	private void OnUse()
	{
		Utils.SetActive (this.objLight, true);
		// The use request goes out one second after the light is shown, then the effect object is
		// deactivated and destroyed.
		Invoke("SendSkill",1F);
	}

	private void SendSkill()
	{
		RequestFactory.SendClanFightRequest (5, 0, response.Id, 0);
		Utils.SetActive (this.gameObject,false);
		UnityEngine.Object.Destroy (this.gameObject);
	}
}
