/*
 * Plays back a recorded battle from a PlayerFightResponse as a step-by-step animation. Setting
 * Response builds one SoliderGroup per entry of the attacker and target maps, loads the background
 * and arms the result button; OnBeginFight then shows strategy attributes and opens the
 * isEndPlayLoad gate so Update starts stepping. Update runs a state machine over the action list:
 * each action finds its attacker and target by role instance id, may show an adviser skill
 * declaration and a charge effect, lets the attacker animate, then hands each HarmTargetResponse
 * to the hit group and waits for those animations before moving actionIndex on. Every wait is
 * multiplied by speedRate, so a smaller rate plays faster. When the list is used up and the last
 * hits have finished, EndFight hides the losing side and opens the result scene, directly or
 * through a guide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.think.data;
using com.think.messages;
using com.think.manager.solider;
using com.think.manager.guide;

public class FightView : SceneViewer
{
	/// <summary>
	/// PlayerPrefs key where the hideSoliderUI setter stores its flag as 1 or 0.
	/// </summary>
	private const string HIDE_SOLIDER_UI_SETTING = "hideSoliderUISetting";

	public GameObject soliderParent;
	public GameObject prefabFront;
	public GameObject prefabBack;
	public GameObject prefabFrontAdviser;
	public GameObject prefabBackAdviser;
	public GameObject rootSkillDeclaration;
	public GameObject prefabBackSkillDeclaration;
	public GameObject prefabFrontSkillDeclaration;
	public FightBannerScript bannerInfo;
	public iTweenGroup killBossAnim;
	public iTweenGroup killBossStartAnim;

	public UITexture cubeBackground;
	/// <summary>
	/// Names of background bundles fetched through WWWManager; removeAsset releases each one when
	/// the view is destroyed.
	/// </summary>
	private List<string> bundleNames = new List<string>();

	public UILabel attLable;
	public UILabel targetLabel;
	public UILabel fightIdLabel;
	public UILabel labelFightCapacity_Me;
	public UILabel labelFightCapacity_Enemy;

	public FightSkillCreator skillCreator;

	public UIButtonEventScript btnSeeResult;
	public iTweenGroup itgSeeResult;

	//座位
	 //0 - 8前，0 左，1 中，2 右，3 左中，4 中中，5 中右，6 右中，7 右右
	 //9 - 17 后，9 左，10 中，11 右，12 左中，13 中中，14 中右，15 右中，16 右右
	 //18 - 19 军师，18 后，19 前
	 //20 - 21 军师技能， 20 后，21 前
	public Transform[] attackerTrans;
	/// <summary>
	/// Defender seats use the same layout as attackerTrans above and are indexed by the byte key of
	/// the target friend map.
	/// </summary>
	public Transform[] defenderTrans;
	/// <summary>
	/// Per-seat points an attacker walks to when it hits the unit in that seat; initQueue stores
	/// them as beAttackPosition.
	/// </summary>
	public Transform[] tempAttackerTrans;
	public Transform[] tempDefenderTrans;
	/// <summary>
	/// When assigned, groups spawn at these points and tween to their seats, and Init starts in
	/// Attacker_Enter instead of Init.
	/// </summary>
	public Transform[] moveStartAttackerTrans;
	public Transform[] moveStartDefenderTrans;

	public GameObject demoButton;

	/// <summary>
	/// Groups for each side, built by initQueue; GetSolider searches fssMe before fssEnemy.
	/// </summary>
	private SoliderGroup[] fssMe;
	private SoliderGroup[] fssEnemy;
	private List<FightActionResponse> actions;
	/// <summary>
	/// Moves forward only in the Target_End step; once it reaches actions.Count, Update runs its
	/// end-of-fight branch instead.
	/// </summary>
	private int actionIndex = 0;
	/// <summary>
	/// Current step of Update's state machine. Wait parks it while an Invoke or tween callback
	/// moves it on.
	/// </summary>
	private FightAction fightState;
	private FightActionResponse action;
	private SoliderGroup attacker;
	private SoliderGroup target;
	private List<SoliderGroup> targetList;
	public Animation shakeAnim;

	private GameObject parentSkillDeclaration;

	public bool skipSkill;
	public UILabel labelSkipSkill;

	public UILabel labelSpeedRate;

	public UISprite[] spriteAttackerBuffer;

	public UISprite[] spriteDefenderBuffer;

	private bool isEndFight;
	/// <summary>
	/// Time gathered after the last hits finish; EndFight runs once it reaches waitForResultTime.
	/// </summary>
	private float wfrt = 0;


	/// <summary>
	/// speedRate multiplies every playback wait, so 0.5 halves them; adviserFasterRate scales how
	/// long the adviser declaration stays and is passed on to SkillDeclaration.
	/// </summary>
	public float speedRate = 1f, adviserFasterRate = 0.5f;
	/// <summary>
	/// Least time between two Update steps, multiplied by speedRate.
	/// </summary>
	public float duration = 0.001f;
	public float waitForHarm = 0.2f;
	public float waitForResultTime = 0.1f;
	public float durationPerTurn = 0.025f;
	/// <summary>
	/// Grows during Target_End. It is cleared only in Target_Doing while a hit is still animating,
	/// so when a turn's hits finish at once, the value left from the earlier turn counts toward
	/// this one.
	/// </summary>
	private float lastPerTurn = 0;
	private float lastWaitForHarm = 0;
	/// <summary>
	/// Time.time of the last Update step; the next step's interval is measured from it.
	/// </summary>
	private float last = 0;
	private float lastBeFightWaitTime;
	public int frameRandom = 6;
	/// <summary>
	/// Gate for Update. Nothing plays until StartFight, OnBeginFight or AddAttributes sets it.
	/// </summary>
	private bool isEndPlayLoad = false;
	/// <summary>
	/// Holds off the end of the fight while the kill-all animation plays; delayPlayKillEnemyAll
	/// clears it two seconds later.
	/// </summary>
	private bool isPlayKillEnemyAll = false;

	/// <summary>
	/// Entry tween timing used by moveToEnterScene, which also sums these values to schedule
	/// EndMoveAttacker.
	/// </summary>
	public float moveDuration = 0.5f;
	public float moveAttackerDelay = 0.2f;
	public float moveEndToFightDelay = 0.2f;
	public float movePersonDelay = 0.1f;

	private PlayerFightResponse response;

	/// <summary>
	/// Regular fight set aside while a strategy fight with another Id replays; EndFight puts it
	/// back.
	/// </summary>
	private PlayerFightResponse tempResponse;

	/// <summary>
	/// Derived in OnBeginFight: restrain value minus one, or 0 when only the attacker has a
	/// strategy, 1 when only the target has one, 2 when both do.
	/// </summary>
	private int strategyType = -1;

	//************JunChe***********
	public TweenPosition[] tweenPosJunChe;
	public TweenScale[] tweenScaJunChe;
	public Transform[] transJunC;
	public GameObject objJunChe;

	public FightStrategyAttributeScript[] fightStrategyAttribute;

	public UISprite[] spriteCards;

	public GameObject objAttribute;
	//**********end***************

	private bool isBegin = false;

	public float adviserSkillDuration = 2.0f;

	/// <summary>
	/// Counts the attribute maps AddAttributes filled in. Zero, with no strategy on either side,
	/// lets the fight start at once.
	/// </summary>
	private int value = 0;

	private GameObject objXiQi, objSkill;

	/// <summary>
	/// Copied into each group when initQueue creates it.
	/// </summary>
	private bool mHideSoliderUI = false;
	public UICheckbox chbHideSoliderUI;
	public UILabel labelHideSoliderUI;

	public PlayerFightResponse Response {

		get
		{
			return response;
		}

		set
		{
			// The response is replaced and re-initialised when there is no current one, the Id
			// matches, or the new one is not a strategy fight. Otherwise a strategy fight with a
			// new Id replays over the current one, and a current non-strategy fight is kept in
			// tempResponse first.
			if (response == null || response.Id == value.Id || value.IsFightStrategy != 1) {
				response = value;
				Init ();
			} else {

				if(response!=null && response.IsFightStrategy == 0 && response.Id != value.Id){
					tempResponse = response;
				}

				response = value;
				PlayBack ();
			}
		}
	}


	protected override void _OnStart()
	{
		base._OnStart();
		// Lets the skill creator call back into this view.
		skillCreator.FightQueue = this;

		SceneManager.Instance.PlaySound(0, true);
	}

	protected override void _OnDisable()
	{
		base._OnDisable();
	}

	protected override void _OnDestroy()
	{
		SoliderManager.instance.clearSoliderTexture();

		//20160826 每次战斗都需要重新加载资源
		SoliderManager.instance.clearAllDefenderAtlas();

		// The cached fight response is kept only for strategy fights.
		if (GameCache.fightResp != null) {
			if (GameCache.fightResp.IsFightStrategy != 1) {
				GameCache.fightResp = null;
			}
		}
		removeAsset();
		base._OnDestroy();
	}

	/// <summary>
	/// Resets the whole view from response. Groups are rebuilt, labels and the background are set,
	/// and the first state of the state machine is chosen.
	/// </summary>
	private void Init()
	{
		if (response != null) {
			Utils.SetActive (soliderParent, true);

			bannerInfo.Response = response;				
			loadBackground ();		
			attLable.text = response.AttackerName;
			targetLabel.text = response.TargetName;
			fightIdLabel.text = Convert.ToString (response.Id);	
			labelFightCapacity_Me.text = Convert.ToString (response.Attacker_fighting_capacity);	
			// A target capacity of zero is shown as "???" in the colour for trait 3.
			if (response.Target_fighting_capacity == 0) {
				labelFightCapacity_Enemy.text = "???";
				labelFightCapacity_Enemy.color = Color_.GetTraitColor (3);
			} else {
				labelFightCapacity_Enemy.text = Convert.ToString (response.Target_fighting_capacity);
			}

			// A positive Leader_id starts the kill-boss opening animation.
			if (response.Leader_id > 0) {
				Utils.SetActive (killBossStartAnim.gameObject, true);
				killBossStartAnim.OnStart ();
			}

			// An already passed fight shows the result button after 0.5 s. Otherwise the button is
			// hidden, and shown after Fight_time seconds if that is positive.
			if (response.IsPass) {
				Invoke ("SetActiveFightResultButton", 0.5f);
			} else {
				Utils.SetActive (btnSeeResult.gameObject, false);

				if (response.Fight_time > 0) {
					Invoke ("SetActiveFightResultButton", response.Fight_time);
				}
			}

			InitHideSolderUISetting ();

			initQueue ();
			actions = response.FightActionList;
			actionIndex = 0;
			// Either side having start transforms selects the entry animation for both.
			if (moveStartAttackerTrans != null || moveStartDefenderTrans != null) {
				fightState = FightAction.Attacker_Enter;
			} else {
				fightState = FightAction.Init;
			}

			isEndFight = false;
			Utils.SetActive (killBossAnim.transform.parent.gameObject, false);
			isPlayKillEnemyAll = false;
			wfrt = 0;
		}
	}

	private void loadBackground(){
		// Scene 101 always loads from Resources. Other scenes load a bundle when WWWManager is in
		// use, and fall back to 101 if that load fails.
		if (response.Scene == 101) {
			loadDefaultTexture (response.Scene);
		} else {
			if (WWWManager.instance.Used) {
				StartCoroutine (loadLocalTexture (response.Scene));
			} else {
				loadDefaultTexture (response.Scene);		
			}
		}
	}
	
	private void loadDefaultTexture(int bgId){
		// Resources path is "fight/" plus the scene id.
		string path = "fight/"+bgId ;
		cubeBackground.material = new Material(Shader.Find("Unlit/Texture"));
		cubeBackground.material.mainTexture = Utils.LoadTextureAsResource (path);
		resizeBackground ();
	}

	private void removeAsset(){
		if (bundleNames.Count > 0) {
			for (int i=0, m=bundleNames.Count; i<m; i++) {
				WWWManager.instance.Remove (bundleNames [i]);
			}
			bundleNames.Clear ();
		}
	}

	private IEnumerator loadLocalTexture(int bgId){
		// Bundle name is the id plus ".unity3d". It is recorded for release only on success; on
		// error it is removed from WWWManager and scene 101 is shown.
		string bundleName = bgId + ".unity3d";
		WWW w = WWWManager.instance.Get (bundleName);
		yield return w;
		if (String.IsNullOrEmpty (w.error)) {
			bundleNames.Add(bundleName);
			cubeBackground.material = new Material(Shader.Find("Unlit/Texture"));
			cubeBackground.material.mainTexture = (w.assetBundle.mainAsset as Texture2D);
			resizeBackground();
		}else{
			WWWManager.instance.Remove(bundleName);
			loadDefaultTexture(101);
		}
	}

	private void resizeBackground(){
		// 这几个渠道SDK的背景要调整成最大显示范围，不然有的分辨率无法缩放
		if (GameInfo.instance.SdkType == 1037 || GameInfo.instance.SdkType == 1004 || GameInfo.instance.SdkType == 1027) {
			cubeBackground.transform.localScale = new Vector3(1280, 840, 1);
		}
	}
	
	/**
	 *显示战斗结果按钮 
	 */

	void SetActiveFightResultButton()
	{
		//-- UI 优化需要战斗结果按钮显示动态效果
		Utils.SetActive(btnSeeResult.gameObject, true);
		// Called through Invoke by its string name, so renaming it breaks the timed button.
		itgSeeResult.OnStart();
	}

	/// <summary>
	/// Called by name through Invoke; opens the gate so Update starts stepping.
	/// </summary>
	void StartFight()
	{
		isEndPlayLoad = true;
		isEndFight = false;
	}

	/// <summary>
	/// Reached from Update once the last hits finish, from OnResult, or from the playback path. It
	/// restores any stashed response, destroys the transient skill objects, hides the loser's
	/// active groups and clears buffers on the winner's, then reports the result and shows it.
	/// </summary>
	public void EndFight()
	{
		//20160826 战斗结束后卸载资源
		isEndFight = true;
		CancelInvoke("SetActiveFightResultButton");
		if (tempResponse != null) {
			response = tempResponse;
			tempResponse = null;
		}

		releaseSkill();

		if (response.IsSucc) {
			for (int i = 0, m = fssEnemy.Length; i < m; i++) {
				if (Utils.IsActive (fssEnemy [i].gameObject, true)) {
					Utils.SetActive (fssEnemy [i].gameObject, false);
				}
			}

			for (int ii = 0, m = fssMe.Length; ii < m; ii++) {
				if (Utils.IsActive (fssMe [ii].gameObject, true)) {
					fssMe [ii].releaseBuffer();
				}
			}

		} else {
			for (int i = 0, m = fssMe.Length; i < m; i++) {
				if (Utils.IsActive (fssMe [i].gameObject, true)) {
					Utils.SetActive (fssMe [i].gameObject, false);
				}
			}

			for (int ii = 0, m = fssEnemy.Length; ii < m; ii++) {
				if (Utils.IsActive (fssEnemy [ii].gameObject, true)) {
					fssEnemy [ii].releaseBuffer();
				}
			}

		}
		
		// The result goes to GuideManager as byte 1 for a win and 2 for a loss.
		GuideManager.instance.setGeneralId(response.General_id, response.IsSucc?(byte)1:(byte)2);

		// 游戏中第一次借将手动
		if (response.__isset.borrowGeneralList && !PlayerPrefs.HasKey(GameCache.KEY_GENERAL_BORROW)) {
			GuideManager.instance.activeGuideFromOutside(30030, gameObject, "OnShowResult");
		} else {
			FightResultOperationScript Fights = SceneManager.loadScene<FightResultOperationScript>(60013);
			if (Fights) {
				Fights.Response = response;
			} 
		}
	}

	/// <summary>
	/// Invoked by name from the guide path; loads the same result scene EndFight would.
	/// </summary>
	private void OnShowResult(){
		FightResultOperationScript Fights = SceneManager.loadScene<FightResultOperationScript>(60013);
		if (Fights) {
			Fights.Response = response;
		} 
	}

	/// <summary>
	/// Destroys the current groups, forces IsPass so the result button appears after 0.5 s, and
	/// replays from the first action.
	/// </summary>
	public void PlayBack()
	{
		Clear();
		response.IsPass = true;
		Init();
	}

	/// <summary>
	/// Old groups are destroyed immediately and their arrays nulled before both sides are rebuilt
	/// from Response.
	/// </summary>
	private void initQueue()
	{
		if (fssMe != null) {
			foreach (SoliderGroup sg in fssMe) {
				DestroyImmediate (sg.gameObject);
			}
			fssMe = null;
		}
				
	
		if (fssEnemy != null) {
			foreach (SoliderGroup sg in fssEnemy) {
				DestroyImmediate (sg.gameObject);
			}
			fssEnemy = null;
		}
		

		initQueue (out fssMe, Response.AttackerFriend, soliderParent, attackerTrans, tempAttackerTrans, moveStartAttackerTrans, false);
		initQueue (out fssEnemy, Response.TargetFriend, soliderParent, defenderTrans, tempDefenderTrans, moveStartDefenderTrans, true);
	}

	/// <summary>
	/// Fills fss in the map's key order, sized to map.Count. Keys 0 to 20 become seated units at
	/// their start point or seat, with the home seat kept in CachePosition. Any other key gets an
	/// adviser prefab under the parent of seat 9's transform.
	/// </summary>
	private void initQueue(out SoliderGroup[] fss, Dictionary<byte, FightFriendDataResponse> map, GameObject parent, Transform[] mTrans, Transform[] beAttackTrans, Transform[] moveStartTrans, bool isEnemy)
	{
		int l = map.Count;
		fss = new SoliderGroup[l];
		int count = 0;
		foreach (byte index in map.Keys) {
			if (index >= 0 && index < 21) {
				Transform t = mTrans [index];
				if (moveStartTrans != null) {
					t = moveStartTrans [index];
				}
				string pUrl = "Prefabs/component/fight/" + (isEnemy ? "Defender" : "Attacker");
				GameObject obj = Utils.getInst (parent, Resources.Load (pUrl), t);
				// A suffix of "-" and the seat key keeps object names unique.
				obj.name = obj.name + "-" + index;
				fss [count] = obj.GetComponent<SoliderGroup> ();
				fss [count].FightQueue = this;
				fss [count].GroupIndex = index;
				fss [count].isEnemy = isEnemy;
				fss [count].CachePosition = mTrans [index].localPosition;
				fss [count].beAttackPosition = beAttackTrans [index];
				if (moveStartTrans != null) {				
					fss [count].moveEndPosition = mTrans [index];
					fss [count].moveStartPosition = moveStartTrans [index];
				}
				FightFriendDataResponse data = map [index];

				// The group is the leader when its role instance id equals the response's
				// Leader_id.
				fss [count].IsLeader = data.Role_instance_id == response.Leader_id;


				short category = data.Category;
				short image = data.Image;
				
				// Unit configuration is looked up by Category.
				SoliderItem item = SoliderManager.instance.getSoliderItem (category);

				fss [count].soliderConfig = item;

				fss [count].hideSoliderUI = this.mHideSoliderUI;

				fss [count].Information = data;
				count++;

			} else {
				Transform t = mTrans [9];
				Utils.SetActive (t.parent.gameObject, true);

				// Enemy advisers use the front prefab and the own side's use the back one.
				GameObject obj = Utils.getInst (t.parent.gameObject, isEnemy ? prefabFrontAdviser : prefabBackAdviser, t);
				fss [count] = obj.GetComponent<SoliderGroup> ();
				fss [count].FightQueue = this;
				fss [count].GroupIndex = index;
				fss [count].isEnemy = isEnemy;
				FightFriendDataResponse data = map [index];
				
				fss [count].Information = data;
				count++;
			}
		}
	}

	/// <summary>
	/// Runs once per view because of isBegin. It derives strategyType, puts each side's strategy id
	/// on its card sprite, and then shows attributes.
	/// </summary>
	public void OnBeginFight()
	{
		if (isBegin) {
			return;
		}
		isBegin = true;

		// For example, Strategy_restrain 2 gives 1, and no restrain with both strategies set gives
		// 0 and then 2.
		if(response.Strategy_restrain>0){
			strategyType = response.Strategy_restrain - 1;
		}else if(response.Attacker_strategy>0){
			strategyType = 0;
			if(response.Target_strategy>0){
				strategyType = 2;
			}
		}else if(response.Target_strategy>0){
			strategyType = 1;
			if(response.Attacker_strategy>0){
				strategyType = 2;
			}
		}

		if(Response.Attacker_strategy!=0){
			spriteCards[0].spriteName = Convert.ToString(Response.Attacker_strategy);
		}
		if(Response.Target_strategy!=0){
			spriteCards[1].spriteName = Convert.ToString(Response.Target_strategy);
		}
		strategyType = -1;
		if(strategyType==-1){			
			isEndPlayLoad = true;
			isEndFight = false;
		}else if(strategyType>=0 && strategyType<2){
			Utils.SetActive(objJunChe, true);

			Utils.SetActive(tweenPosJunChe[strategyType].gameObject, true);				

			tweenPosJunChe[strategyType].from = tweenPosJunChe[strategyType].transform.localPosition;
			tweenPosJunChe[strategyType].to = transJunC[strategyType].localPosition;

			tweenPosJunChe[strategyType].Play(true);
			tweenScaJunChe[strategyType].Play(true);
		}else if(strategyType == 2){
			Utils.SetActive(objJunChe, true);

			Utils.SetActive(tweenPosJunChe[0].gameObject, true);

			tweenPosJunChe[0].from = tweenPosJunChe[0].transform.localPosition;
			tweenPosJunChe[0].to = transJunC[0].localPosition;
			
			tweenPosJunChe[0].Play(true);
			tweenScaJunChe[0].Play(true);

			Utils.SetActive(tweenPosJunChe[1].gameObject, true);
			
			tweenPosJunChe[1].from = tweenPosJunChe[1].transform.localPosition;
			tweenPosJunChe[1].to = transJunC[1].localPosition;
			
			tweenPosJunChe[1].Play(true);
			tweenScaJunChe[1].Play(true);
		}

		AddAttributes ();
	}

	/// <summary>
	/// Adds one attribute line under mParnt, green for a gain and red for a loss.
	/// </summary>
	private void AddAttributes(GameObject mParnt,string info,bool isAdd){
		GameObject obj = Utils.getInst (mParnt, objAttribute);		
		Utils.SetActive (obj, true);
		UILabel lab = obj.GetComponentInChildren<UILabel>();
		lab.color = isAdd ? Color_.GetColor(49,255,49): Color_.GetColor(255,49,49);
		lab.text = info;

	}

	/// <summary>
	/// Panel 0 belongs to the attacker and panel 1 to the target. Each gets its own strategy map,
	/// the restrain map is split between them, and the fight then starts at once or after one
	/// second.
	/// </summary>
	private void AddAttributes()
	{
		if(response.AttackerStrategyAttributeMap!=null && response.AttackerStrategyAttributeMap.Count>0){
			fightStrategyAttribute[0].SetStrategyAttribute(response.AttackerStrategyAttributeMap,true);
			value++;
		}		

		if(response.TargetStrategyAttributeMap!=null && response.TargetStrategyAttributeMap.Count>0){
			fightStrategyAttribute[1].SetStrategyAttribute(response.TargetStrategyAttributeMap,true);
			value++;
		}
		if(response.Strategy_restrain>0 && response.RestrainStrategyAttributeMap!=null && response.RestrainStrategyAttributeMap.Count>0)	{
			Dictionary<byte,int> attackerKillDic = new Dictionary<byte, int>();
			Dictionary<byte,int> defenderKillDic = new Dictionary<byte, int>();
			foreach(byte key in response.RestrainStrategyAttributeMap.Keys){
				int attrValue = response.RestrainStrategyAttributeMap[key];
				// && binds tighter than ||. With restrain 1 a +5 entry goes to the attacker and a
				// -3 entry to the defender; with restrain 2 a -3 entry goes to the attacker.
				if(attrValue>0 && response.Strategy_restrain == 1 || attrValue<0 && response.Strategy_restrain == 2){
					attackerKillDic.Add(key,attrValue);					
				}else{
					defenderKillDic.Add(key,attrValue);
				}
			}
			fightStrategyAttribute[0].SetStrategyAttribute(attackerKillDic,false);
			fightStrategyAttribute[1].SetStrategyAttribute(defenderKillDic,false);
			value++;			
		}
		// With nothing to show the gate opens at once; otherwise each panel gets a tag in NGUI
		// colour markup.
		if(value == 0 && Response.Attacker_strategy == 0 && Response.Target_strategy == 0){
			isEndPlayLoad = true;
			isEndFight = false;
		}else{
			string str1=string.Empty;
			string str2=string.Empty;
			string kezhi = "[00ff00][克敌]";
			string beike = "[ff0000][被克]";
			string unKezhi = "[ffffff][未克制]";

			if(Response.Strategy_restrain == 1){
				str1 = kezhi;
				str2 = beike;
			}else if(Response.Strategy_restrain == 2){
				str1 = beike;
				str2 = kezhi;
			}else if(Response.Attacker_strategy!=0 && Response.Target_strategy!=0){
				str1 = unKezhi;
				str2 = unKezhi;
			}

			fightStrategyAttribute[0].StartFrame(Response.Attacker_strategy_icon,str1,Response.Attacker_strategy_name);
			fightStrategyAttribute[1].StartFrame(Response.Target_strategy_icon,str2,Response.Target_strategy_name);
			// When both panels report zero the fight starts now; otherwise StartFight is invoked
			// after one second.
			if(fightStrategyAttribute[0].value == 0 && fightStrategyAttribute[1].value == 0){
				StartFight();
			}else{
				Invoke ("StartFight", 1);
			}

		}
	}

	//关闭攻击方军车
	public void CloseStrategyCar()
	{
		Utils.SetActive(tweenPosJunChe[0].gameObject, false);
		Utils.SetActive(tweenPosJunChe[1].gameObject, false);
	}

	/// <summary>
	/// Called directly or by name after the charge effect. It puts the machine in Attacker_Doing so
	/// Update waits for IsFightActionOver.
	/// </summary>
	public void beginAttack()
	{
		if (isEndFight) {
			return;
		}
		fightState = FightAction.Attacker_Doing;

		if (action.SkillID > 0) {
			attacker.UseSkill = true;
			attacker.SkillName = action.SkillName;
		} else {
			attacker.UseSkill = false;
		}

		attacker.SetFightAction (FightAction.Fight);
		attacker.AttackEffect = action.AttackerEffect;
	}

	private void playFightAudio(byte audioIndex)
	{
	}

	/// <summary>
	/// A plain hit walks the attacker to the target's beAttackPosition; that needs SkillID 0,
	/// AttackerEffect other than 4, and the attacker agreeing to move. A skill parks the machine
	/// and plays a charge effect for 0.4 × speedRate seconds, unless skills are skipped.
	/// </summary>
	private void beginAttackTarget()
	{
		if (isEndFight) {
			return;
		}
		if (action.SkillID == 0 && action.AttackerEffect!=4 && attacker.isMoveToAttack()) {
			attacker.MoveTargetPosition = target.beAttackPosition.localPosition;
			attacker.IsNeedMove = true;

		} else {
			attacker.IsNeedMove = false;
		}
		

		if (action.SkillID > 0) {
			fightState = FightAction.Wait;
			if (!skipSkill) {
				objXiQi = skillCreator.createXiQiS(attacker);
				Invoke("beginAttack", 0.4f * speedRate);
			} else {
				beginAttack();
			}
		} else {
			beginAttack();
		}
	}

	/// <summary>
	/// Only seats 0 to 8 tween in. Enemy delays start at 0 and grow by movePersonDelay per group,
	/// and the own side's are offset by moveAttackerDelay; each tween calls EndEnterIn on its
	/// group.
	/// </summary>
	private void moveToEnterScene()
	{
		float delay = 0;
		if (moveStartDefenderTrans != null) {
			for (int i=0, m=fssEnemy.Length; i<m; i++) {
				//根据目标的索引掉绝色队列中的SoliderGroup，调用它自己的去执行头像动画
				if (fssEnemy [i].GroupIndex >= 0 && fssEnemy [i].GroupIndex < 9) {
					fssEnemy [i].SetFightAction (FightAction.Move);
					TweenPosition tw = fssEnemy[i].GetComponent<TweenPosition>();
					if (tw == null) {
						tw = fssEnemy [i].gameObject.AddComponent<TweenPosition> ();
					}
					tw.method = UITweener.Method.Linear;
					tw.from = fssEnemy [i].moveStartPosition.localPosition;
					tw.to = fssEnemy [i].moveEndPosition.localPosition;
					tw.duration = moveDuration;
					tw.delay = delay;
					delay += movePersonDelay;
					tw.eventReceiver = fssEnemy [i].gameObject;
					tw.callWhenFinished = "EndEnterIn";
					tw.Reset ();
					tw.Play (true);
				}
			}
		}
		
		if (moveStartAttackerTrans != null) {
			delay = 0;
			for (int i=0, m=fssMe.Length; i<m; i++) {
				//根据目标的索引掉绝色队列中的SoliderGroup，调用它自己的去执行头像动画
				if (fssMe [i].GroupIndex >= 0 && fssMe [i].GroupIndex < 9) {
					fssMe [i].SetFightAction (FightAction.Move);
					TweenPosition tw = fssMe[i].GetComponent<TweenPosition>();
					if (tw == null) {
						tw = fssMe [i].gameObject.AddComponent<TweenPosition> ();
					}
					tw.method = UITweener.Method.Linear;
					tw.from = fssMe [i].moveStartPosition.localPosition;
					tw.to = fssMe [i].moveEndPosition.localPosition;
					tw.duration = moveDuration;
					tw.delay = moveAttackerDelay + delay;
					delay += movePersonDelay;
					tw.eventReceiver = fssMe [i].gameObject;
					
					tw.callWhenFinished = "EndEnterIn";
					tw.Reset ();
					tw.Play (true);
				}
			}
		}
		// The hand-off time is fixed whatever the number of groups: with the defaults, 0.5 + 0.2 +
		// 0.2 + 0.1 × 5 = 1.4 s.
		Invoke ("EndMoveAttacker", moveDuration + moveEndToFightDelay + moveAttackerDelay + movePersonDelay * 5);
	}

	private void EndMoveAttacker()
	{
		fightState = FightAction.Init;
	}

	void Update()
	{
		// Steps at most once per duration × speedRate seconds, and only after the gate opens and
		// before the fight ends.
		if (isEndPlayLoad == true && isEndFight == false && Time.time > last + duration * speedRate) {


			float interval = Time.time - last;
			last = Time.time;

			if (actions != null) {
				if (actionIndex < actions.Count) {
					switch (fightState) {
					case FightAction.Init:
						fightState = FightAction.Attacker_Begin;
						InitTurn ();
						break;
					case FightAction.Attacker_Enter:
						fightState = FightAction.Wait;
						moveToEnterScene ();
						break;
					case FightAction.Attacker_Begin:
					//20160825 军师技能
					if (attacker != null) {
						createAdviserSkill ();
					} else {
						fightState = FightAction.Target_Begin;
						lastWaitForHarm = 0;
					}
					break;
				case FightAction.Attacker_Doing:
					// After the attacker finishes, harm waits waitForHarm × speedRate seconds
					// gathered across steps; that is 0.2 s at rate 1 and 0.1 s at 0.5. The turn's
					// anger value is set before the hits.
					if (attacker.IsFightActionOver) {
						lastWaitForHarm += interval;
						
						if (lastWaitForHarm >= waitForHarm*speedRate) {
							lastWaitForHarm = 0;
							attacker.AngerValue = action.AttackerDander;
							fightState = FightAction.Target_Begin;
						}
					}
					break;
				case FightAction.Target_Begin:
					fightState = FightAction.Target_Doing;
					// Each hit goes to its group; ids with no active group are skipped.
					foreach (HarmTargetResponse harm in action.HarmTargetList) {
						SoliderGroup target = GetSolider (harm.TargetObjectID);
						if (target != null) {

							target.Harm = harm;
						}
					}
					break;
				
				case FightAction.Target_Doing:
					// The turn is done only when every found target reports IsHarmActionOver.
					bool isDone = true;
					foreach (HarmTargetResponse harm in action.HarmTargetList) {
						SoliderGroup target = GetSolider (harm.TargetObjectID);
						if (target != null) {
							if (!target.IsHarmActionOver) {
								isDone = false;
								lastPerTurn = 0;
								break;
							}
						}
					}
					if (isDone) {
						fightState = FightAction.Target_End;

					}
					break;
				case FightAction.Target_End:
					// Holds for durationPerTurn × speedRate before the next action is set up by
					// Init.
					if ((lastPerTurn += interval) >= durationPerTurn*speedRate) {

						actionIndex++;
						fightState = FightAction.Init;
					}
					break;
				}
			} else {
				bool canEndFight = true;
				// The hits checked here are those of the last action played.
				foreach (HarmTargetResponse harm in action.HarmTargetList) {
					SoliderGroup target = GetSolider (harm.TargetObjectID);
					if (target != null) {
						if (!target.IsHarmActionOver) {

							canEndFight = false;
							break;
						}
					}
				}
				if (canEndFight && !isPlayKillEnemyAll) {
					// This wait is not scaled by speedRate.
					if ((wfrt += interval) >= waitForResultTime) {


						isEndFight = true;
						EndFight ();
					}
				}
			}
			}

		}
	}

	/// <summary>
	/// Groups report animation frames here. The attacker's Fight_End frame triggers the skill
	/// effect or the return home.
	/// </summary>
	public void CallbackActionFrame(FightAction act, int frame, bool isAttacker)
	{
		if (isEndFight) {
			return;
		}
		if (isAttacker && act.Equals(FightAction.Fight_End))
		{
			createSkill();
		}
	}

	void createAdviserSkill()
	{
		// The declaration shows only when both image fields are set and positive and skills are
		// not skipped. Otherwise the attack runs at once.
		if (action.__isset.image && action.__isset.skill_image && action.Image>0 && action.Skill_image>0 && !skipSkill) {
			fightState = FightAction.Wait;
			if (!attacker.isEnemy) {
				parentSkillDeclaration = Utils.getInst(rootSkillDeclaration, prefabBackSkillDeclaration);
				SkillDeclaration skillDeclaration = parentSkillDeclaration.GetComponent<SkillDeclaration>();
				skillDeclaration.fasterRate = adviserFasterRate;
				skillDeclaration.OnStart(action.Image, action.Skill_image);
			} else {
				parentSkillDeclaration = Utils.getInst(rootSkillDeclaration, prefabFrontSkillDeclaration);
				SkillDeclaration skillDeclaration = parentSkillDeclaration.GetComponent<SkillDeclaration>();
				skillDeclaration.fasterRate = adviserFasterRate;
				skillDeclaration.OnStart(action.Image, action.Skill_image);
			}
			// With the defaults the declaration lasts 2.0 × 0.5 = 1 s.
			Invoke("EndAdviserSkill", adviserSkillDuration * adviserFasterRate);
		} else {
			beginAttackTarget();
		}
	}

	/// <summary>
	/// Continues the turn only if the declaration still exists. releaseSkill nulls it, so an Invoke
	/// still pending after EndFight does nothing.
	/// </summary>
	private void EndAdviserSkill()
	{
		if (parentSkillDeclaration != null){
			Utils.SetActive(parentSkillDeclaration, false);
			Destroy(parentSkillDeclaration);
			parentSkillDeclaration = null;
			beginAttackTarget();
		}
	}

	/// <summary>
	/// Deactivates and destroys the declaration, charge and skill objects, and nulls each so a
	/// repeat call is harmless.
	/// </summary>
	public void releaseSkill()
	{
		if(parentSkillDeclaration!=null){
			Utils.SetActive(parentSkillDeclaration, false);
			Destroy(parentSkillDeclaration);
			parentSkillDeclaration = null;
		}
		if(objXiQi!=null){
			Utils.SetActive(objXiQi, false);
			Destroy(objXiQi);
			objXiQi = null;
		}
		if(objSkill!=null){
			Utils.SetActive(objSkill, false);
			Destroy(objSkill);
			objSkill = null;
		}
	}

	/// <summary>
	/// Runs on the attacker's Fight_End frame. A skill with a known target plays the full effect,
	/// shaking the scene when the target is an enemy; skipped skills play short timed animations of
	/// 0.2 and 0.5 × speedRate on the attacker and the hit groups.
	/// </summary>
	void createSkill()
	{
		if (isEndFight) {
			return;
		}

		if (action.SkillID > 0 && target!=null) {
			if (!skipSkill) {
				if (target.isEnemy) {
					shakeScene();
				}
				SoliderGroup[] harms = null;
				if (action.HarmTargetList != null) {
					harms = new SoliderGroup[action.HarmTargetList.Count];
					for (int i=0, m=action.HarmTargetList.Count; i<m; i++) {
						// Entries stay null for ids with no active group, and both paths skip them
						// or pass them on as they are.
						harms[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
					}
				}
				objSkill = skillCreator.CreateSK(action, attacker, target, harms, defenderTrans, attackerTrans) as GameObject;
			} else {
				attacker.beginAttackerSkill(0.2f * speedRate);
				SoliderGroup[] harms = null;
				if (action.HarmTargetList != null) {
					harms = new SoliderGroup[action.HarmTargetList.Count];
					for (int i=0, m=action.HarmTargetList.Count; i<m; i++) {
						harms[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
					}
				}
				if (harms != null) {
					foreach (SoliderGroup sg in harms) {
						if (sg != null) {
							sg.beginTargetSkill(0.5f* speedRate);
						}
					}
				}
			}
		}

		// An attacker that walked in returns to its seat after the effect starts.
		if (attacker.IsMoved) {
			attacker.backToPosition();
		}
	}

	private void shakeScene()
	{
		shakeAnim.Play("shake");
	}

	/// <summary>
	/// Destroy takes effect at frame end, and the arrays keep their references until initQueue
	/// replaces them.
	/// </summary>
	private void Clear()
	{
		if (fssMe != null) {
			foreach (SoliderGroup sg in fssMe) {
				Destroy (sg.gameObject);
			}
		}
		if (fssEnemy != null) {
			foreach (SoliderGroup sg in fssEnemy) {
				Destroy (sg.gameObject);
			}
		}
	}

	/// <summary>
	/// attacker or target stays null when its id matches no active group.
	/// </summary>
	private void InitTurn()
	{
		if (actionIndex < actions.Count) {
			action = actions [actionIndex];
			attacker = GetSolider (action.AttackerObjectID);
			target = GetSolider (action.TargetObjectID);
		}
	}

	/// <summary>
	/// Linear search over active groups only, with the own side first; returns null when nothing
	/// matches.
	/// </summary>
	private SoliderGroup GetSolider(int id)
	{
		if (fssMe != null) {
			foreach (SoliderGroup sg in fssMe) {
				if (Utils.IsActive(sg.gameObject) && sg.Information.Role_instance_id == id) {
					return sg;
				}
			}
		}
		if (fssEnemy != null) {
			foreach (SoliderGroup sg in fssEnemy) {
				if (Utils.IsActive(sg.gameObject) && sg.Information.Role_instance_id == id) {
					return sg;
				}
			}
		}
		return null;
	}

	public bool isAttacker(int id)
	{
		if (action != null && action.AttackerObjectID == id) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// frame is frames per second, so 25 gives a duration of 0.04 per group; only active groups are
	/// updated.
	/// </summary>
	public void SetFrameRandom(int frame, int frameRandom_)
	{
		frameRandom = frameRandom_;
		if (fssMe != null) {
			foreach (SoliderGroup sg in fssMe) {
				if (Utils.IsActive(sg.gameObject)) {

					sg.frameRandom = frameRandom;
					sg.duration = 1.0f / frame;
				}
			}
		}
		if (fssEnemy != null) {
			foreach (SoliderGroup sg in fssEnemy) {
				if (Utils.IsActive(sg.gameObject)) {

					sg.frameRandom = frameRandom;
					sg.duration = 1.0f / frame;
				}
			}
		}
	}

	/// <summary>
	/// Ends the fight at once, but only after the playback gate has opened.
	/// </summary>
	void OnResult()
	{
		if (isEndPlayLoad == true) {
			EndFight ();
		}
	}

	/// <summary>
	/// Plays the kill-boss animation, kills the active enemies after 0.6 s, and holds off the end
	/// of the fight for 2 s; both steps are invoked by name.
	/// </summary>
	public void KillAllDefenders()
	{
		Utils.SetActive (killBossAnim.transform.parent.gameObject, true);
		killBossAnim.OnStart ();

		isPlayKillEnemyAll = true;
		Invoke ("delayPlayKillEnemyAll", 2);

		Invoke ("deleayKillEnemy", 0.6f);


	}


	private void deleayKillEnemy()
	{
		foreach (SoliderGroup sg in fssEnemy) {
			if (Utils.IsActive(sg.gameObject)) {			
				sg.killSelf();			
			}
		}
	}

	private void delayPlayKillEnemyAll()
	{
		
		isPlayKillEnemyAll = false;
	}

	/// <summary>
	/// Toggles skipped skills and updates the label text.
	/// </summary>
	void OnSkipSkill()
	{
		skipSkill = !skipSkill;
		labelSkipSkill.text = skipSkill ? "显示技能" : "隐藏技能";
	}

	/// <summary>
	/// Halves the rate on each call and wraps below 0.1, cycling 1, 0.5, 0.25, 0.125 and back to 1.
	/// </summary>
	void OnSpeed()
	{
		speedRate/= 2f;
		if (speedRate < 0.1f) {
			speedRate = 1f;
		}
		labelSpeedRate.text = "加速" + speedRate;
	}

	/// <summary>
	/// Acts only on a change. It saves the flag to PlayerPrefs and pushes it to every active group
	/// on both sides.
	/// </summary>
	public bool hideSoliderUI {
		get {
			return this.mHideSoliderUI;
		}
		set {
			if (this.mHideSoliderUI != value) {
				this.mHideSoliderUI = value;

				// 更新本地战斗血量数值显示
				PlayerPrefs.SetInt(HIDE_SOLIDER_UI_SETTING, 
					this.mHideSoliderUI ? 1 : 0);

				if (fssEnemy != null) {
					foreach (SoliderGroup sg in fssEnemy) {
						if (Utils.IsActive(sg.gameObject)) {	
							sg.hideSoliderUI = this.mHideSoliderUI;
						}
					}
				}
				if (fssMe != null) {
					foreach (SoliderGroup sg in fssMe) {
						if (Utils.IsActive(sg.gameObject)) {	
							sg.hideSoliderUI = this.mHideSoliderUI;
						}
					}
				}
			}
		}
	}

	private void InitHideSolderUISetting() {
	}

	/// <summary>
	/// Applies the checkbox state through the property above and switches the label text.
	/// </summary>
	private void OnHideSoliderUI(bool isChecked) {

		this.hideSoliderUI = isChecked;
		this.labelHideSoliderUI.text = isChecked ? "显示" : "隐藏"; 
	}

}
