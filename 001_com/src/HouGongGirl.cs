/*
 * Shows one slot: its name, gold, a progress slider, a blinking talk bubble and floating award
 * messages. Each Response replaces the shown state. isNextCrit carries over between responses, so
 * a reset to zero right after the next-to-last step plays the crit drain. Operate adds one
 * floating award label, and Awake keeps the slot hidden until data or a tip arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;

public class HouGongGirl : MonoBehaviour {
	
	public UILabel labelName;
	
	public UILabel labelGold;
	
	public UILabel labelTalk;
	
	public UILabel labelAward;
	
	public UILabel labelProgress;
	
	public UILabel labelTickSum;
	
	public UILabel labelTip;
	
	public UISlider slider;
	
	public UITexture spriteGirl;
	public UISprite spriteHeart;
	
	public GameObject heartParent;
	
	public GameObject talkParent;
	
	public int Index{get; set;}
	
	public List<string> talkMessages{get;set;}
	
	private int talkIndex;
	
	private string message;
	
	private bool isNextCrit ;
	
	private HaremResponse response;
	
	private HaremOperateResponse operate;
	
	public HaremResponse Response{
		get{return response;}
		set{
			response = value;
			Init();
		}
	}
	
	public HaremOperateResponse Operate{
		set{
			operate = value;
			addAwardTip();
		}
	}
	
	#region UNITY METHDOS
	void Awake(){
		Hide();
	}
	
	#endregion

	private void Init(){
		if(response != null){
			labelName.text = response.Name;
			labelGold.text = response.Gold + "元宝";
			if(response.__isset.message){
				message = response.Message;
			}
			// Dividing as a float avoids integer division, so 3 of 10 gives 0.3.
			float pgs = response.Progress;
			pgs /= response.Total_progress;
			slider.sliderValue = pgs;
			labelProgress.text = response.Progress + "/" + response.Total_progress;
			
			// With a total of 10, Progress 9 arms the crit and shows the heart. If the next
			// response has Progress 0 the crit plays; any other value clears the flag.
			if(response.Progress + 1 == response.Total_progress){
				isNextCrit = true;
				Utils.SetActive(spriteHeart.gameObject, true);
				StartTalk();
			}else if(response.Progress == 0 && isNextCrit){
				isNextCrit = false;
				EndTalk();
				StartCrit();
			}else{
				isNextCrit = false;
				EndTalk();
				Utils.SetActive(spriteHeart.gameObject, false);
			}
			
			Utils.SetActive(labelName.gameObject,true);
			Utils.SetActive(labelGold.gameObject, true);
			Utils.SetActive(slider.gameObject, true);
			Utils.SetActive(heartParent, true);
			spriteGirl.color = Color.white;
			
			
			labelTickSum.text = Convert.ToString(response.Click_num);
			Utils.SetActive(labelTickSum.gameObject, true);
			if(labelTip){
				Utils.SetActive(labelTip.gameObject, true);
			}
		}
	}
	
	/// <summary>
	/// Used for a slot without data: the tip goes into the name label, which is lifted to y 12 and
	/// shown in white.
	/// </summary>
	public void addTip(string tip){
		labelName.text = tip;
		Vector3 pos = labelName.transform.localPosition;
		pos.y = 12;
		labelName.transform.localPosition = pos;
		labelName.color = Color.white;
		Utils.SetActive(labelName.gameObject,true);
	}
	
	public void Hide(){
		spriteGirl.color = Color.black;
		Utils.SetActive(heartParent, false);
		Utils.SetActive(spriteHeart.gameObject, false);
		Utils.SetActive(labelName.gameObject, false);
		Utils.SetActive(labelGold.gameObject, false);
		Utils.SetActive(slider.gameObject, false);
		Utils.SetActive(labelTickSum.gameObject, false);
		if(labelTip){
			Utils.SetActive(labelTip.gameObject, false);
		}
	}
	
	/// <summary>
	/// The clone rises 150 units over 1.8 seconds while its scale grows from 32 to 40 over 0.8
	/// seconds. The position tween then calls EndAwardTip on this object.
	/// </summary>
	private void addAwardTip(){
		GameObject go = Instantiate(labelAward.gameObject) as GameObject;
		go.transform.parent = labelAward.transform.parent;
		Utils.SetActive(go,true);
		
		UILabel label = go.GetComponent<UILabel>();
		label.text = operate.Message;
		label.color = Color_.GetColor(operate.Color);
		Utils.SetActive(label.gameObject, true);
		
		TweenPosition tween = label.gameObject.AddComponent<TweenPosition>();
		tween.from = new Vector3(0, -100, -0.5f);
		tween.to = new Vector3(0, 50, -0.5f);
		tween.duration = 1.8f;
		tween.eventReceiver = gameObject;
		tween.callWhenFinished = "EndAwardTip";
		TweenScale tween1 = label.gameObject.AddComponent<TweenScale>();
		tween1.from = new Vector3(32,32,1);
		tween1.to = new Vector3(40,40,1);
		tween1.duration = 0.8f;
	}
	
	/// <summary>
	/// The tween components are removed at once, while the clone itself is destroyed at the end of
	/// the frame.
	/// </summary>
	private void EndAwardTip(TweenPosition pos){
		GameObject go = pos.gameObject;
		TweenPosition tween = go.GetComponent<TweenPosition>();
		DestroyImmediate(tween);
		TweenScale tween1 = go.GetComponent<TweenScale>();
		DestroyImmediate(tween1);
		Destroy(go);
	}
	
	private void DeactivateAward(){
		Utils.SetActive(labelAward.gameObject, false);
	}
	
	/// <summary>
	/// After 5 seconds, the bubble toggles its visibility every 0.6 seconds.
	/// </summary>
	private void StartTalk(){
		labelTalk.text = message;
		Utils.SetActive(talkParent, true);
		InvokeRepeating("TickTalk",5,0.6f);
	}
	
	private void EndTalk(){
		CancelInvoke("TickTalk");
		Utils.SetActive(talkParent,false);
	}
	
	private void TickTalk(){
		Utils.SetActive(talkParent, !Utils.IsActive(talkParent));
	}
	
	/// <summary>
	/// The slider jumps to full and then loses 0.1 every 0.01 seconds, emptying in about ten ticks,
	/// after which the heart hides and the progress label returns.
	/// </summary>
	private void StartCrit(){
		slider.sliderValue = 1f;
		Utils.SetActive(labelProgress.gameObject, false);
		InvokeRepeating("minusSlideValue",0.2f,0.01f);
	}
	
	private void minusSlideValue(){
		float value = slider.sliderValue;
		value -= 0.1f;
		if(value <= 0){
			value = 0;
			CancelInvoke("minusSlideValue");
			Utils.SetActive(spriteHeart.gameObject, false);
			Utils.SetActive(labelProgress.gameObject, true);
		}
		slider.sliderValue = value;
	}
	
	/// <summary>
	/// Sends a type 1 request for this slot's id; nothing is sent before a response has arrived.
	/// </summary>
	private void doTouch(){
		if(response != null){
			RequestFactory.SendHaremRequest(1,response.HaremID);
		}
	}
}
