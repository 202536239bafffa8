/*
 * Drives a recruitment screen that deals a row of general cards from the cached recruit list,
 * shuffles them with tweens, and reveals the one the server picks. Server replies enter through
 * the Response setter: types 0 and 1 rebuild the row, type 2 reveals the picked card, and types 3
 * and 4 remove it (type 4 only when Recruit_state is 2). viewLock gates all input and the
 * CurrentGeneralIndex setter; each deal, shuffle or reveal clears it and the end of its animation
 * chain sets it again. Player properties reach UpdatePlayerProperty after _OnStart registers them,
 * and _OnDestroy must unregister them. Auto mode chains refresh, pick and discard up to
 * maxAutoCount times.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.rule;
using com.think.messages;
using com.think.manager.dialog;
using com.think.data.prefab;

using UnityEngine;

	public class GeneralRecruitViewScript : SceneViewer, PlayerPropertyUpdater {
		
		/// <summary>
		/// Prefab cache indexed by General_type; the Response setter allocates 6 slots, so a type
		/// must be 0 to 5, and AddGeneralItem fills each slot the first time that type appears.
		/// </summary>
		private UnityEngine.Object[] prfabsGeneralItem;
		/// <summary>
		/// True means the view accepts input: GeneralsOperation ignores keys and the
		/// CurrentGeneralIndex setter ignores writes while it is false.
		/// </summary>
		public bool viewLock{set;get;}
		public bool startSelectionGeneral{set;get;}
		/** 自动点将字符串*/
		private readonly string auto_recruit_tip = "自动点将&次";
		private readonly string auto_key = "&";

		/// <summary>
		/// Deal position for the next card; it resets to zero on each rebuild and x grows by 205
		/// per cached entry, so the fifth entry sits at x = 820.
		/// </summary>
		private 	Vector3 generalItemInitPoint = Vector3.zero;

		private 	int currentGeneralIndex;
		public UIGrid grid;
		/// <summary>
		/// A write only counts while viewLock is true; it stores the tapped slot and sends a type 2
		/// request, whose reply is handled in the Response setter.
		/// </summary>
		public int CurrentGeneralIndex {
			set {
				if(viewLock){
					currentGeneralIndex = value;
					SendPlayerRecruitGeneralRequest(2, 0);
				}
			}
			get {
				return currentGeneralIndex;
			}
		}

		public UIButtonEventScript buttonRecruit;
		public UIButtonEventScript buttonUpdate;
		public UIButtonEventScript buttonExchange;
		public UILabel labelGold;
		public UILabel labelJiangHun;
		public UILabel labelYuShi;
		public UILabel labelGeneralUpdateTip;
		public UILabel labelViewTip;

		/// <summary>
		/// Default tip in NGUI colour markup; SetViewTips alternates it with a server hint when one
		/// is sent.
		/// </summary>
		private readonly string viewTips = "武将品质由低到高分别为:[ffffff]白[-]、[00ff00]绿[-]、[50f8ff]蓝[-]、[ff0000]红[-]、[ff00ff]紫[-]、[ffff00]黄";
		private string viewTips1;
		/// <summary>
		/// Flips on each SetViewTips tick to pick which tip shows next.
		/// </summary>
		private bool tipCount;
		
		public UILabel labelTeamNum;
		
		public UISprite spriteAuto;

		public UICheckbox mCheckYuShi;
		public UICheckbox mCheckYunBao;

		public UILabel labelAutoRecruitGeneralTip;

		public UISlider sliderJiangHun;
		
		public UIPanel panelSelection;

		/// <summary>
		/// Placeholder in updateGeneralConsumeTips, replaced with the refresh cost.
		/// </summary>
		private readonly string YU = "&";
		private readonly string updateGeneralConsumeTips = "消耗&玉石";
		private string generalUpdateTips = string.Empty;


		/// <summary>
		/// Card order in this list is the on-screen order; index 2 is treated as the middle card,
		/// and each card's General_Index is kept equal to its slot.
		/// </summary>
		private List<GeneralRecruitItemScript> generalList = new List<GeneralRecruitItemScript>();
		private GeneralRecruitItemScript activiteGeneral;
		

		private 	int autoCount;
		private bool AutoSelectioGeneral;
		private 	int mYunBaoCost = 0;
		private 	int mYuShiCost = 0;
		public int maxAutoCount = 20;

		/// <summary>
		/// Sent as the third argument of every request; OnActivate sets it to 1 or 2 from the
		/// checkbox.
		/// </summary>
		private 	byte RefrashUseType = 1;	//刷新武将使用 1玉石 2 元宝

		//随机函数阀值
		private int shuffleCount;

		//要放置闪烁光效的位置
		public Transform tLight;
		//要放置武将的位置
		public Transform tGeneral;
		private UnityEngine.GameObject objGeneralLight;
		/// <summary>
		/// Local position of the revealed card before GeneralType5 lifts it; OnResetGeneral puts it
		/// back there.
		/// </summary>
		private Vector3 saveTempGeneral;
			
		/// <summary>
		/// Set only when GeneralType5 is scheduled, so OnResetGeneral undoes the showcase only in
		/// that case.
		/// </summary>
		private bool isAniGeneral= false;

		/// <summary>
		/// A cached list with its generalList field set is reused without a request; Type is forced
		/// to 0 so the Response setter takes the rebuild branch.
		/// </summary>
		protected override void _OnStart(){
			base._OnStart ();
			//修改君主, 玉石， 钻石属性监听
			PlayerManager.instance.Regist(Property.recruit_money, this, true);
			PlayerManager.instance.Regist(Property.gold, this, true);
			PlayerManager.instance.Regist(Property.general_soul, this, true);
			PlayerManager.instance.Regist(Property.exchange_gold_general_threshold, this, true);
			PlayerManager.instance.Regist(Property.recruitGeneralSize, this, true);
			labelAutoRecruitGeneralTip.text = Utils.replace(auto_recruit_tip, auto_key, System.Convert.ToString(maxAutoCount - autoCount));

			if(GameCache.RecruitGeneralList == null || 
			   (GameCache.RecruitGeneralList != null && !GameCache.RecruitGeneralList.__isset.generalList)){
				SendPlayerRecruitGeneralRequest(0, 0);
			} else {
				GameCache.RecruitGeneralList.Type = 0;
				Response = GameCache.RecruitGeneralList;
			}
		}

		/// <summary>
		/// Soul and threshold arrive separately in either order, so both branches redraw the gauge
		/// from the two stored values, and only when the threshold is nonzero. Example: soul 30 and
		/// threshold 120 show "30/120" with the slider at 0.25.
		/// </summary>
		public void UpdatePlayerProperty(Property p, object value){
			if (p == Property.gold){
				labelGold.text = System.Convert.ToString(value);
			}
			else if (p == Property.general_soul){
				general_soul = System.Convert.ToInt32(value);
				
				if(exchange_gold_general_threshold != 0){
					labelJiangHun.text = general_soul + "/" + exchange_gold_general_threshold;
					sliderJiangHun.sliderValue = general_soul / (float)exchange_gold_general_threshold;
				}
			
			}else if(p == Property.exchange_gold_general_threshold){
				exchange_gold_general_threshold = System.Convert.ToInt32(value);
				if(exchange_gold_general_threshold != 0){
					labelJiangHun.text = general_soul + "/" + exchange_gold_general_threshold;
					sliderJiangHun.sliderValue = general_soul / (float)exchange_gold_general_threshold;
				}
			}else if(p == Property.recruit_money){
				labelYuShi.text = System.Convert.ToString(value);
				
			} else if(p == Property.recruitGeneralSize){
				// Shows the number of generals owned over the capacity value that was pushed in.
				labelTeamNum.text = System.String.Empty + GeneralManager.instance.GeneralSum()  + " / " + System.Convert.ToString(value);
				}
		}
		private float general_soul;
		private float exchange_gold_general_threshold;
		
		/**
		 * 停止
		 */
		protected override void _OnDestroy(){
			// Unregisters the five properties registered in _OnStart. It then closes both
			// highlights: id SceneId*1000+100 is on the recruit button and +101 is on the update
			// button, so SceneId 7 gives 7100 and 7101.
			PlayerManager.instance.Unregist(Property.gold, this);
			PlayerManager.instance.Unregist(Property.general_soul, this);
			PlayerManager.instance.Unregist(Property.exchange_gold_general_threshold, this);
			PlayerManager.instance.Unregist(Property.recruit_money, this);
			PlayerManager.instance.Unregist(Property.recruitGeneralSize, this);
			SceneManager.closeHightLight(this.SceneId * 1000 + 101);
			SceneManager.closeHightLight(this.SceneId * 1000 + 100);
			base._OnDestroy();
		}

		//武将的操作
		private void GeneralsOperation(int keyEvent){
			// Key dispatcher that acts only while viewLock is true. START locks the view and flips
			// every card face down. YUSHI asks for a refreshed list (type 1). YIKEJIAN sends a
			// card below type 4 straight away and asks for confirmation on better ones, naming
			// GeneralChongJun and OnCanelChongJun as the callbacks.
			if(viewLock){
				switch((KEYEVENT)keyEvent){
				case KEYEVENT.BACK://返回
					OnBack();
					SceneManager.Instance.loadScene(60083);
					break;
				case KEYEVENT.START://开始点将
					if(!startSelectionGeneral){
						startSelectionGeneral = true;
						viewLock = false;
						buttonRecruit.setEnable(false);
						buttonRecruit.setState(false);
						shuffleCount = 0;
						for (int i = 0, len = generalList.Count; i < len; i++) {
							// Only the last card's flip reports back, so the next step starts once
							// rather than once per card.
							generalList[i].IsCallBack = (i == (len - 1));//最后一个翻牌动画之后有回调
							generalList[i].IsOpen = false;
						}
						SceneManager.closeHightLight(this.SceneId * 1000 + 100);
					}
					break;
				case KEYEVENT.YUSHI://刷新武将
					SendPlayerRecruitGeneralRequest(1, 0);
					SceneManager.closeHightLight(this.SceneId * 1000 + 101);
					break;

				case KEYEVENT.YIKEJIAN://一键加入
					if(activiteGeneral != null){
						if(activiteGeneral.Response.General_type < 4){
							GeneralOperation((int)KEYEVENT.YIKEJIAN);
						}else{
							DialogManager.instance.OpenDialog("这是极品武将喔，您确定要充军吗？", this.gameObject, "GeneralChongJun", "OnCanelChongJun");
						}
					}
					break;	
				}
			}
		}
		
		
		/// <summary>
		/// The bool argument is ignored; the checkbox state picks type 1 or 2 and shows the cost
		/// saved from the last type 0 or 1 reply.
		/// </summary>
		private void OnActivate(bool index)
        {
            //设置文本
			if(mCheckYuShi.isChecked){
				//使用玉石刷新
				RefrashUseType = 1;
				labelGeneralUpdateTip.text = "消耗" + mYuShiCost + "玉石";
			}else{
				//使用元宝刷新
				RefrashUseType = 2;
				labelGeneralUpdateTip.text = "消耗" + mYunBaoCost + "元宝";
            }
        }

		/**
		 * 
		 * 0， 获取武将列表
		 * 1， 重新刷新武将列表
		 * 2； 点击武将
		 * 3； 武将收入麾下
		 * 4； 放弃
		 */
		private void SendPlayerRecruitGeneralRequest(byte type, int general_id){
			RequestFactory.SendPlayerRecruitGeneralRequest(type, general_id,RefrashUseType);
		}
		
		/// <summary>
		/// Confirm callback of the premium-general dialog; it calls the one-argument overload,
		/// which skips the quality check.
		/// </summary>
		private void GeneralChongJun(){
			//充军
			GeneralOperation((int)KEYEVENT.YIKEJIAN);
		}

		/// <summary>
		/// Sends the event code as the request type with the active card's id, so activiteGeneral
		/// must not be null. It also highlights the update button and hides the selection panel.
		/// </summary>
		private void GeneralOperation(int keyEvent){
			SendPlayerRecruitGeneralRequest((byte)keyEvent,  activiteGeneral.Response.General_id);
			SceneManager.Instance.createHighLight(this.SceneId * 1000 + 101,buttonUpdate.gameObject.transform,1,1,0);
			Utils.SetActive(panelSelection.gameObject, false);
		}

		/// <summary>
		/// Drops the active card from the list before destroying it, so later loops over
		/// generalList never reach the destroyed object.
		/// </summary>
		private void DelTempGeneral(){
			generalList.Remove(activiteGeneral);
			DestroyImmediate(activiteGeneral.gameObject);
			activiteGeneral = null;
		}

		/**
		 * 打乱顺序
		 */
		void Shuffle(){
			// Performs 10 random swaps. r1 is any slot and GetRand makes r2 differ from it. Each
			// swap exchanges the cards' positions and list slots, and also their General_Index
			// values, so the index stays with the slot.
			for(int i = 0;i < 10; i++){
				var r1 = Utils.GetRand(0, generalList.Count - 1);
				var r2 = GetRand(r1, generalList.Count - 1);
				var g1 = generalList[r1].gameObject;
				var g2 = generalList[r2].gameObject;
				var t1 = g1.transform.localPosition;
				var t2 = g2.transform.localPosition;
				g1.transform.localPosition = t2;
				g2.transform.localPosition = t1;
				generalList[r1] = g2.GetComponent<GeneralRecruitItemScript>();
				var r1t = generalList[r1].General_Index;
				generalList[r2] = g1.GetComponent<GeneralRecruitItemScript>();
				var r2t = generalList[r2].General_Index;
				generalList[r2].General_Index = r1t;
				generalList[r1].General_Index = r2t;
			}
			// Writes the cache back in shuffled order, so a later rebuild from GameCache keeps
			// this order.
			GameCache.RecruitGeneralList.GeneralList.Clear();
			for(int i = 0;i < generalList.Count; i++){
				GameCache.RecruitGeneralList.GeneralList.Add(generalList[i].Response);
			}
		}

		/// <summary>
		/// Needs at least 3 cards. Every card except slot 2 tweens into the middle card's spot over
		/// 0.2s, while the middle card moves to z = -1 to stay in front. Each tween's finish
		/// callback plays it backwards to return the card; the last card's chain ends in
		/// SetGeneralIndex.
		/// </summary>
		public void ShuffleFrame(){
			Shuffle();
			var midPoint = generalList[2].gameObject.transform.localPosition;
			for(int i = 0;i < generalList.Count; i++){
				if(i != 2){
					var tweenPosition = generalList[i].gameObject.AddComponent<TweenPosition>();
					tweenPosition.from = generalList[i].gameObject.transform.localPosition;
					tweenPosition.to = midPoint;
					tweenPosition.duration = 0.2f;
					tweenPosition.eventReceiver = this.gameObject;
					tweenPosition.callWhenFinished = (i == generalList.Count - 1) ? "ShuffleStateEnd1" : "ShuffleState1";
					tweenPosition.Play(true);
				}
			}
			midPoint.z = -1;
			generalList[2].gameObject.transform.localPosition = midPoint;
		}

		/// <summary>
		/// Second leg: playing the same tween backwards returns the card to its slot, and
		/// ShuffleState2 then removes the tween.
		/// </summary>
		void ShuffleState1(TweenPosition tw){
			shuffleCount ++;
			tw.callWhenFinished = "ShuffleState2";
			tw.Play(false);
		}

		void ShuffleStateEnd1(TweenPosition tw){
			tw.callWhenFinished = "ShuffleStateEnd2";
			tw.Play(false);
		}

		/// <summary>
		/// Removes the last tween, then SetGeneralIndex unlocks the view for picking.
		/// </summary>
		void ShuffleStateEnd2(TweenPosition tw){
			GameObject.DestroyImmediate(tw);
			SetGeneralIndex();
		}

		void ShuffleState2(TweenPosition tw){
			GameObject.DestroyImmediate(tw);
		}

		/// <summary>
		/// viewLock must be set before the auto pick, because the CurrentGeneralIndex setter
		/// ignores writes while it is false. The random slot then triggers the type 2 request. The
		/// middle card goes back to z = 0.
		/// </summary>
		void SetGeneralIndex(){
			shuffleCount = 0;
			viewLock = true;
			var midPoint = generalList[2].gameObject.transform.localPosition;
			midPoint.z = 0;
			generalList[2].gameObject.transform.localPosition = midPoint;
			if(AutoSelectioGeneral){
				CurrentGeneralIndex = Utils.GetRand(0, generalList.Count - 1);
			}
			generalList[2].FunctionId = 60017214;
		}

		/// <summary>
		/// The rebuild branch takes its cards from GameCache.RecruitGeneralList rather than value;
		/// value supplies only the costs and hint.
		/// </summary>
		public PlayerRecruitGeneralResponse Response{
			set {
				//全部武将
				if(value.Type < 2){
					generalItemInitPoint = Vector3.zero;
					ClearGeneralList();
					if(prfabsGeneralItem == null){
						prfabsGeneralItem = new UnityEngine.Object[6];
					}
					// Stays locked until AddGeneralItem has dealt every entry, 0.5s after this
					// call and then one entry every 0.1s.
					viewLock = false;
					if(GameCache.RecruitGeneralList.GeneralList != null){
						generalCount = 0;
						InvokeRepeating("AddGeneralItem", 0.5f, 0.1f);
						// State 0 enables and highlights the recruit button. Any other state
						// disables it, and state 2 also highlights the update button.
						if(GameCache.RecruitGeneralList.Recruit_state != 0){
							buttonRecruit.setEnable(false);
							buttonRecruit.setState(false);
							if(GameCache.RecruitGeneralList.Recruit_state == 2){
								SceneManager.createHighLight(this.SceneId * 1000 + 101,buttonUpdate.transform,1,0,0);
							}
						}else{
							buttonRecruit.setEnable(true);
							buttonRecruit.setState(true);
							SceneManager.createHighLight(this.SceneId * 1000 + 100,buttonRecruit.transform,1,0,0);
						}
					}
					mYuShiCost = value.Refresh_consume;
					mYunBaoCost = value.Refresh_gold;
			
					if(RefrashUseType == 1){
						// The template already contains 玉石, so the first Replace changes nothing
						// and the second switches the word to 元宝 for type 2. Example: Refresh_gold
						// 50 gives "消耗50元宝".
						labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips, YU, System.Convert.ToString(value.Refresh_consume)).Replace("元宝", "玉石");
						}
					else{
						labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips, YU, System.Convert.ToString(value.Refresh_gold)).Replace("玉石", "元宝");
					}
					// With a hint, the label starts on the hint and SetViewTips switches it every
					// 5s.
					if(value.__isset.hint){
						viewTips1 = value.Hint;
						labelViewTip.text = viewTips1;
						InvokeRepeating("SetViewTips", 5, 5);
					}else{
						labelViewTip.text = viewTips;
					}
					startSelectionGeneral = false;
					
				}else {
					
					// Partial replies copy recruit_state and generalId into the cache only when
					// present, so a later rebuild from the cache reflects them.
					if(value.__isset.recruit_state){
						GameCache.RecruitGeneralList.Recruit_state = value.Recruit_state;
					}
					if(value.__isset.generalId){
						GameCache.RecruitGeneralList.GeneralId = value.GeneralId;
					}

					if(value.Type == 2){//发送验证点击武将请求返回时。
						//增加更新消耗
						if(RefrashUseType==1)
							labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips, YU, System.Convert.ToString(value.Refresh_consume)).Replace("元宝", "玉石");
						else
						labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips, YU, System.Convert.ToString(value.Refresh_gold)).Replace("玉石", "元宝");
						// Finds the server-picked card and treats its General_Index as its list
						// slot. If that is not the tapped slot, the two cards swap places, so the
						// picked card shows where the player tapped. Example: tap slot 1, pick in
						// slot 3, and they swap.
						var generalId = value.GeneralId;
						int j = -1;
						for(int i = 0;i < generalList.Count; i++){
							if(generalList[i].Response.General_id == generalId){
								j = generalList[i].General_Index;
								break;
							}
						}
						if(j != CurrentGeneralIndex){
							var g1 = generalList[j].gameObject;
							GameObject g2 = generalList[CurrentGeneralIndex].gameObject;
							var t1 = g1.transform.localPosition;
							var t2 = g2.transform.localPosition;
							g1.transform.localPosition = t2;
							g2.transform.localPosition = t1;
							generalList[j] = g2.GetComponent<GeneralRecruitItemScript>();
							generalList[CurrentGeneralIndex] = g1.GetComponent<GeneralRecruitItemScript>();
						}
						viewLock = false;
						// Other cards flip after 0.4s. When addShine approves a showcase,
						// GeneralType5 runs at 1s and the flip waits until 1.4s.
						float delayTime = 0.4f;
						foreach(var generalItem in generalList){
							if(generalItem.Response.General_id == generalId){
								activiteGeneral = generalItem;
								if(addShine(generalItem.Response))
								{
									//记录武将的具体位置
									saveTempGeneral = generalItem.transform.localPosition;
									
									isAniGeneral = true;
									Invoke("GeneralType5",1.0f);
									delayTime += 1.0f;
								}
								activiteGeneral.IsActivite = true;
								break;
							}
						}
						Invoke("OpenGeneralAll", delayTime);
						
					} else if(value.Type == 3){
						// Reply to keeping the card: refresh the team count and remove the card
						// from the row.
						Utils.SetActive(panelSelection.gameObject, false);
						labelTeamNum.text = System.String.Empty + GeneralManager.instance.GeneralSum()  + " / " + System.Convert.ToString(PlayerManager.instance.GetProperty(Property.recruitGeneralSize));
						DelTempGeneral();
					}else if(value.Type == 4){
						// Discard reply; only state 2 removes the card, and in auto mode it first
						// triggers the next refresh.
						if(value.Recruit_state == 2){
							if(AutoSelectioGeneral){
								AutoSendRecruitGeneral();
								Utils.SetActive(panelSelection.gameObject, false);
							}
							DelTempGeneral();
						}
						//武将充军
					}
				}
			}
		}

		/// <summary>
		/// Replaces any previous glow with Shine1 for type 5 and above, or Shine2 otherwise,
		/// instantiated under tLight.
		/// </summary>
		private void AddGeneralLight() {
			//先清除之前的
			if(objGeneralLight != null) {
				Destroy(objGeneralLight);
				objGeneralLight = null;
			}
			
			if(activiteGeneral != null) {
				objGeneralLight = Utils.getInst(tLight.gameObject, PrefabComponentManager.instance.GetPrefabComponent(activiteGeneral.Response.General_type >= 5 ? Param.GeneralShine1 : Param.GeneralShine2));
			}
			
		}

		/**
		 * 播放武将震动几下的动画
		 */
		private void GeneralType5() {
			// Reparents the card to tGeneral and moves its model to that layer, so it renders with
			// the showcase objects. It then grows the card 1.3x toward (26, 13) over 0.3s, pulses
			// the badge after a 0.3s delay, and adds the glow at 0.3s. OnResetGeneral reverses all
			// of this.
			if(activiteGeneral != null) {
				activiteGeneral.transform.parent = tGeneral;
				NGUITools.SetLayer(activiteGeneral.objGeneral,tGeneral.gameObject.layer);

				Vector3 pos = activiteGeneral.transform.localPosition;
				pos.z = 0f;
				activiteGeneral.transform.localPosition = pos;
            
				Utils.SetActive(panelSelection.gameObject, true);
				TweenPosition tweenPosition = activiteGeneral.gameObject.AddComponent<TweenPosition> ();
				tweenPosition.from = pos;
				tweenPosition.to = new Vector3 (26, 13, 0f);
				tweenPosition.duration = 0.3f;
			
				TweenScale tweenScale = activiteGeneral.gameObject.AddComponent<TweenScale> ();
				tweenScale.from = new Vector3 (1f, 1f, 1f);
				tweenScale.to = new Vector3 (1.3f, 1.3f, 1.0f);
				tweenScale.duration = 0.3f;
				TweenScale recurtRecruit = activiteGeneral.notifGeneralRecurit.gameObject.AddComponent<TweenScale> ();
				recurtRecruit.from = new Vector3 (1f, 1f, 1f);
				recurtRecruit.to = new Vector3 (1.3f, 1.3f, 1.0f);
				recurtRecruit.duration =0.4f;
				recurtRecruit.style = UITweener.Style.PingPong;
				recurtRecruit.delay = 0.3f;
					
				//增加闪烁动画
				Invoke("AddGeneralLight",0.3f);
			}
		}

		/// <summary>
		/// RecruiteGeneralTypeMap maps a level key to a list of [minimum quality, minimum star];
		/// the band tests assume keys enumerate in ascending order. An empty map falls back to
		/// quality 5 or more. Below the first key, the first entry decides. Example with keys 10,
		/// 30 and 50: level 35 falls in band [30, 50] and uses key 30's thresholds.
		/// </summary>
		private bool addShine(GeneralResponse response) {
			var generalQuality = response.General_type;
			var starLevel = response.Star_lvl;
			int level = (int)PlayerManager.instance.PlayerLevel;
			var mStarInfos =  RuleManager.instance.RecruiteGeneralTypeMap;
			List<int> keyLevels = new List<int>();
			foreach(var starKey in mStarInfos.Keys) {
				keyLevels.Add(starKey);
			}
			if(keyLevels.Count == 0){
				return response.General_type >= 5;
			}
			List<int> list = null;
			var keyCount = keyLevels.Count - 1;
			if(level < keyLevels[0]) {
				list = mStarInfos[keyLevels[0]];
				if(generalQuality >= list[0] && starLevel >= list[1]) {
					return true;
				}
			}else if(level >= keyLevels[keyCount]) {
				list = mStarInfos[keyLevels[keyCount]];
				if(generalQuality >= list[0] && starLevel >= list[1]) {
					return true;
				}
			}
			keyCount -= 1;
			// Walks the bands from high to low, testing level in [keys[i], keys[i+1]]; the first
			// band that contains the level decides the result.
			for(int i = keyCount; i >= 0; i--) {
				list = mStarInfos[keyLevels[i]];
				if(level >= keyLevels[i] && level <= keyLevels[i + 1]) {
					if(generalQuality >= list[0] && starLevel >= list[1]) {
						return true;
					}
					break;
				}
			}
			return false;
		}

		/// <summary>
		/// Flips every card except the picked one, then unlocks 0.8s later.
		/// </summary>
		private void OpenGeneralAll(){
			foreach(var generalItem in generalList){
				if(!generalItem.IsActivite){
					generalItem.IsOpen = true;
				}
			}
			Invoke("UnLockView", 0.8f);
		}

		private void UnLockView(){
			// In auto mode an ordinary card (type below 4) continues the chain. A better card, or
			// manual mode, just unlocks the view for the player.
			if(AutoSelectioGeneral && activiteGeneral != null && activiteGeneral.Response.General_type < 4){//点将本身没有问题是开启的
				AutoRecruitGeneral();
			}else{
				viewLock = true;
			}
		}
		
		//自动拜访
		private void AutoRecruitGeneral(){
			// Compares before incrementing: autoCount 19 with max 20 passes, becomes 20 and the
			// label shows 0. It also needs enough recruit money for one refresh. If
			// GeneralOperation refuses, OnAutoFight toggles auto off.
			viewLock = true;
			if(autoCount++ < maxAutoCount && Convert.ToInt32(PlayerManager.instance.GetProperty(Property.recruit_money)) >= GameCache.RecruitGeneralList.Refresh_consume){	//玉石足够刷新武将时 
				labelAutoRecruitGeneralTip.text = Utils.replace(auto_recruit_tip, auto_key, System.Convert.ToString(maxAutoCount - autoCount));
				if(!GeneralOperation((int)KEYEVENT.YIKEJIAN, activiteGeneral)){
	                OnAutoFight();
	            }
			}
		}
		
		/// <summary>
		/// Runs with viewLock already set by AutoRecruitGeneral, so the YUSHI key is accepted. On
		/// reaching maxAutoCount, OnAutoFight turns auto off and resets the count.
		/// </summary>
		private void AutoSendRecruitGeneral(){
			GeneralsOperation((int)KEYEVENT.YUSHI);
			if(autoCount == maxAutoCount){
				//点击完一键加入后， 自动停止
				OnAutoFight();
			}
		}
		
		private void SetViewTips(){
			labelViewTip.text = tipCount? viewTips1 : viewTips;
			tipCount = !tipCount;
		}

		int generalCount;
		/// <summary>
		/// Adds one cached entry per tick. In state 2 the already-picked general is skipped, but x
		/// still advances, so its slot stays empty. A card whose id matches GeneralId becomes
		/// active again.
		/// </summary>
		void AddGeneralItem(){
			if(generalCount < GameCache.RecruitGeneralList.GeneralList.Count){
				//不是当前武将，或者当前武将id不一至时
				if(GameCache.RecruitGeneralList.Recruit_state != 2 || (GameCache.RecruitGeneralList.Recruit_state == 2 && GameCache.RecruitGeneralList.GeneralId != GameCache.RecruitGeneralList.GeneralList[generalCount].General_id)){
					var k = GameCache.RecruitGeneralList.GeneralList[generalCount];
					if(prfabsGeneralItem[k.General_type] == null)
					{
						// Prefab id is the base constant plus General_type, loaded once per type.
						prfabsGeneralItem[k.General_type] = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_Recruit_ITEM_TRAIT1 + k.General_type);
					}
					GameObject go = Utils.getInst(grid.gameObject, prfabsGeneralItem[k.General_type]);
					
					go.transform.localPosition = generalItemInitPoint;
					var script = go.GetComponent<GeneralRecruitItemScript>();
										script.General_Index = generalList.Count;
					script.MViewer = this;
					script.Response = k;
					generalList.Add(script);
					if(script.Response.General_id == GameCache.RecruitGeneralList.GeneralId){
						script.IsActivite = true;
						activiteGeneral = script;
					}
				}
				generalItemInitPoint.x += 205;
				generalCount++;
			}else{
				// Stops the repeating deal, unlocks, and in auto mode starts the pick only when at
				// least 5 cards were dealt.
				CancelInvoke("AddGeneralItem");
				viewLock = true;
				//个数大于等于5， 开始点将 2016.5.29号修改
				if(AutoSelectioGeneral && generalList.Count >= 5){
					GeneralsOperation((int)KEYEVENT.START);
				}
			}
		}
		
		private void ClearGeneralList(){
			while(generalList.Count > 0){
				Destroy(generalList[0].gameObject);
				generalList.RemoveAt(0);
			}
		}

		/// <summary>
		/// Redraws until the result differs from data.
		/// </summary>
		private int GetRand(int data, int maxDate){
			int randdata = Utils.GetRand(0, maxDate);
			if(randdata != data){
				return randdata;
			} else {
				return GetRand(data, maxDate);
			}
		}

		/// <summary>
		/// Returns whether the request was sent. A refresh is refused when owned generals reach
		/// capacity; it then shows the rule tip for capacity + 1 and resets the showcase. Keeping a
		/// type 4 or better card opens the confirm dialog instead.
		/// </summary>
		public bool GeneralOperation(int keyEvent, GeneralRecruitItemScript gen){
			//判断重新已达上限
			int playRecruit = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.recruitGeneralSize));
			//进入的时候， 判断武将已达到上限则显示beyond
			if(keyEvent == (int)KEYEVENT.YUSHI && GeneralManager.instance.GeneralSum() >= playRecruit){
				string tipStr = RuleManager.instance.getRecruitNextGeneralTip(playRecruit+1);
				SceneManager.Instance.AddTips(tipStr);
				OnResetGeneral();
				return false;
			}else if(keyEvent == (int)KEYEVENT.YIKEJIAN && activiteGeneral.Response.General_type >= 4){
                OnResetGeneral();
                 DialogManager.instance.OpenDialog("这是极品武将喔，您确定要充军吗？", this.gameObject, "GeneralChongJun", "OnCanelChongJun");
                return false;
			}
			isAniGeneral = false;
			GeneralOperation(keyEvent);
			return true;

			}
		
		/// <summary>
		/// Hides the panel and, only if the showcase animation ran, returns the card to the grid at
		/// its saved position. It then removes the tweens, restores scale 1 and destroys the glow.
		/// </summary>
		private void OnResetGeneral(){
			Utils.SetActive(panelSelection.gameObject, false);
			if(activiteGeneral!=null&&isAniGeneral==true){
				activiteGeneral.transform.parent = grid.transform;
				activiteGeneral.transform.localPosition = saveTempGeneral;
				
				TweenScale tweenScale = activiteGeneral.gameObject.GetComponent<TweenScale> ();
				if(tweenScale) {
					Destroy(tweenScale);
				}
				
				TweenScale tweenScale1 = activiteGeneral.notifGeneralRecurit.gameObject.GetComponent<TweenScale>();
				if(tweenScale1) {
					Destroy(tweenScale1);
				}
				activiteGeneral.notifGeneralRecurit.transform.localScale = new Vector3 (1f, 1f, 1);
				TweenPosition tweenPosition = activiteGeneral.gameObject.GetComponent<TweenPosition>();
				if(tweenPosition) {
					Destroy(tweenPosition);
				}
				activiteGeneral.transform.localScale = new Vector3 (1f, 1f, 1);
				if(objGeneralLight != null) {
					Destroy(objGeneralLight);
					objGeneralLight = null;
				}
			}
		}

		/// <summary>
		/// Toggles auto mode. Switching it off resets autoCount so the label shows the full
		/// maxAutoCount again.
		/// </summary>
		private void OnAutoFight()
		{
			AutoSelectioGeneral = !AutoSelectioGeneral;
			spriteAuto.spriteName = AutoSelectioGeneral ? "10116" : "10115";
			if(!AutoSelectioGeneral){
				autoCount = 0;
				labelAutoRecruitGeneralTip.text = Utils.replace(auto_recruit_tip, auto_key, System.Convert.ToString(maxAutoCount - autoCount));
			}
		}
	}
