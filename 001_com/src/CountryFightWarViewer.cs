/*
 * Plays a point battle as a queue of one-on-one duels. Response fills the attack and defence
 * waiting lists, and at most four sprites per side are created, 250 apart. Fight results arrive
 * through FightDateResponse into fDatas, and boss results arrive through FightData2 into fDatas2.
 * InFight pairs the front attacker with the front defender, or with the boss once InBossFight has
 * run, sets their HP from the head of the queue and starts them moving. When a fighter dies,
 * DeadFightPlayer removes it, tops up its row and slides the row root by one slot, and the slide's
 * callback calls InFight for the next duel.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;

public class CountryFightWarViewer : SceneViewer {

	public CountryFightDetailInfo[] FightList;
	public GameObject objPrefabsFightPlayer;
	public TweenPosition[] tMove;

	public UILabel labelFightTip;

	private bool openAttackList;
	private bool openDefenceList;

	private bool isInitFight = false;

	public UIButtonEventScript buttonBackMap;
	private int buttonBackMapLightId = 0;

	/// <summary>
	/// sKey is the placeholder replaced in killNumTIp and fightIndexTip, so GetKillNum(3) yields
	/// "连杀3".
	/// </summary>
	private string sKey = "&";
	private string killNumTIp = "连杀&";
	private string[] playerNumTip = new string[]{"我方  &  人","敌方  &  人"};
	/// <summary>
	/// True while no duel is running, so the next incoming fight result starts one at once.
	/// </summary>
	private bool waitFight = true;
	public int moveSpeed = 3;
	public float fightSpeed = 0.5f;
	public float hpSpeed = 0.2f;
	/**每秒帧数**/
	public int FramesPerSecond = 8;

	private List<ClanFightSimpleFightDataResponse> fDatas = new List<ClanFightSimpleFightDataResponse>();
	private List<ClanFightSimpleFightDataResponse> fDatas2 ;
	private string fightIndexTip = "你前面还有&个人";
	private List<CountryFightPointPlayer> attackPlayers = new List < CountryFightPointPlayer >() ;
	private List<CountryFightPointPlayer> defencePlayers  = new List<CountryFightPointPlayer>();
	private List<ClanFightPlayerResponse> AttackPlayerList;
	private List<ClanFightPlayerResponse> DefencePlayerList;

	private ClanfightPointInsideResponse response;

	public  UIGrid attackRoot;
	public UIGrid defenceRoot;

	private int attackPlayerIndex = 0;
	private int defencePlayerIndex = 0;

	public int AttackRevivePoint { get;set;}
	public int DefendRevivePoint { get;set;}
	public int SelfGroup { get;set;}
	public bool IsCityPoint { get;set;}

	/// <summary>
	/// Keys 1 and 2 toggle the attack and defence list panels, 3 leaves, 4 shows a not-yet-open tip
	/// and 5 does nothing.
	/// </summary>
	void OnOperacion(int keyEvent){
		switch(keyEvent){
		case 1:
			this.openAttackList = !this.openAttackList;
			this.FightList[0].tMove.Play(this.openAttackList);
			break;
		case 2:
			this.openDefenceList = !this.openDefenceList;
			this.FightList[1].tMove.Play(this.openDefenceList);
			break;
		case 3:
			OnBack();
			break;
		case 4:
			SceneManager.Instance.AddTips("功能暂未开放");
			break;
		case 5:
			break;
		}
	}

	public ClanFightSimpleFightDataResponse FightData2{
		set{
			if(this.fDatas2 == null){
				this.fDatas2 = new List<ClanFightSimpleFightDataResponse>();
			}
			this.fDatas2.Add(value);
			// With no regular results and no defender sprites left the boss comes next, so
			// BossLoad is shown. Boss data starts a duel here only when the boss fight is active
			// and idle; otherwise InFight picks it up later.
			if(this.fDatas.Count == 0 && this.defencePlayers.Count == 0){
				Utils.SetActive(BossLoad,true);
			}
			if(this.isInBossFight && this.waitFight){
				this.waitFight = false;
				this.InFight();
			}
		}}

	protected override void _OnStart ()
	{
		base._OnStart ();
		CancelInvoke("BackTip");
		// The return reminder fires after 15 s; every fight result below restarts it at 10 s, so
		// it appears once results stop arriving.
		Invoke("BackTip",15);
	}
	public ClanFightSimpleFightDataResponse FightDateResponse{
		set { 
			ClanFightSimpleFightDataResponse fDRespone = value;
			this.fDatas.Add (fDRespone);
			if (this.waitFight) {
				this.waitFight = false;
				InFight ();
			}

			CancelInvoke ("BackTip");
			Invoke ("BackTip", 10);
		}
	}

	public ClanfightPointInsideResponse Response{
		get{return this.response;}
		set{
			this.response = value;
			// These fields hold the response's own lists, and AddAttackPlayer and AddDefencePlayer
			// remove entries from them as sprites are made.
			this.AttackPlayerList = this.response.AttackPlayerList;
			this.DefencePlayerList = this.response.DefendPlayerList;
			this.FightList[0].PlayerResponse = this.AttackPlayerList;
			this.FightList[1].PlayerResponse = this.DefencePlayerList;
			this.AddAttackPlayer ();
			this.AddDefencePlayer ();
			this.SetFightTip ();
		}
	}

//	Fight Tip
	public void SetFightTip(){
		int currentPlayerId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
		int index = this.FightList [0].GetFightIndex (currentPlayerId);
		// A non-negative index in the attack list shows how many are ahead of the local player;
		// otherwise the player is shown as already on the field.
		if (index >= 0)
			this.labelFightTip.text = Utils.replace (fightIndexTip, sKey, "" + this.FightList [0].GetFightIndex (currentPlayerId));
		else {
			this.labelFightTip.text = "你已上阵";
		}
	}

	private void AddAttackPlayer(){
		// Recursion moves waiting entries into sprites until the row holds four or the list is
		// empty. Two sprites with five waiting end as four sprites with three waiting.
		if(this.attackPlayers.Count < 4 && this.AttackPlayerList != null && this.AttackPlayerList.Count > 0){
			ClanFightPlayerResponse player = this.AttackPlayerList[0];
			CountryFightPointPlayer pp = this.CreateFightPlayer(this.attackRoot.gameObject,false,this.attackPlayers,player);
			this.AttackPlayerList.RemoveAt(0);
			this.AddAttackPlayer();
		}
	}

	private void AddDefencePlayer(){
		if(this.defencePlayers.Count < 4 && this.DefencePlayerList != null && this.DefencePlayerList.Count > 0){
			ClanFightPlayerResponse player = this.DefencePlayerList[0];
			CountryFightPointPlayer pp = this.CreateFightPlayer(this.defenceRoot.gameObject,true,this.defencePlayers,player);
			this.DefencePlayerList.RemoveAt(0);
			this.AddDefencePlayer();
		}
	}

	public ClanFightPlayerResponse AddPlayer{
		set{
			ClanFightPlayerResponse playerResponse = value;
			// A player in the local player's group belongs to the attack side, index 0.
			int fightType = this.SelfGroup == playerResponse.Group ? 0 :1;
			CountryFightDetailInfo dInfo = this.FightList[fightType];
			dInfo.UpdatePlyer(playerResponse,true,fightType == 0);
			bool isAtt = false;
			// isAtt records that the side's waiting list was empty before this player joined.
			if(fightType == 0){
				isAtt = this.AttackPlayerList.Count == 0;
				this.AttackPlayerList.Add (playerResponse); 
				this.AddAttackPlayer();
			}else{
				isAtt = this.DefencePlayerList.Count == 0;
				this.DefencePlayerList.Add(playerResponse);
				this.AddDefencePlayer();
			}
			// The front pair (the boss in its fight) still dueling keeps its result; the slide after it retries.
			CountryFightPointPlayer front = this.isInBossFight ? this.bossPlayer : (this.defencePlayers.Count > 0 ? this.defencePlayers[0] : null);
			if(isAtt && !(this.attackPlayers.Count > 0 && front != null && this.attackPlayers[0].AttackState != 0 && front.AttackState != 0))
				this.InFight();
		}}

	private CountryFightPointPlayer CreateFightPlayer(GameObject playerRoot,bool isEnemy,List<CountryFightPointPlayer> playerList,ClanFightPlayerResponse player){
		GameObject fightPlayer = Utils.getInst(playerRoot,this.objPrefabsFightPlayer);
		CountryFightPointPlayer fightComponent = fightPlayer.GetComponent<CountryFightPointPlayer>();
		// Order matters here. The PlayerResponse setter needs MParnt, and AttackState 0 builds the
		// still pose from IsEnemy and PlayerType, so those must be set before it.
		fightComponent.MParnt = this;
		fightComponent.IsEnemy = isEnemy;
		fightComponent.PlayerResponse = player;
		fightComponent.PlayerType = player.PlayerType;
		fightComponent.AttackState = 0;
		Vector3 pPo = Vector3.zero;
		// Slots grow outward from the root, with defenders at +250 per index and attackers at
		// -250. The counters are not lowered after a death because the root itself slides one slot
		// instead. For example, defenders at 0, 250, 500 and 750 lose the front one, the root
		// moves -250, and the next sprite at 1000 appears where 750 was.
		if(isEnemy){
			pPo.x = this.defencePlayerIndex*250;
			this.defencePlayerIndex++;
			fightPlayer.name = "敌人" + (100000 + this.defencePlayerIndex);
		}else{
			pPo.x = this.attackPlayerIndex*-250;
			this.attackPlayerIndex ++;
			fightPlayer.name = "我方" + (100000 + this.attackPlayerIndex);
		}
		fightPlayer.transform.localPosition = pPo;
		fightComponent.moveSpeed = this.moveSpeed;
		fightComponent.fightSpeed = this.fightSpeed;
		fightComponent.hpSpeed = this.hpSpeed;
		fightComponent.FramesPerSecond = this.FramesPerSecond;
		playerList.Add(fightComponent);
		return fightComponent;
	}

	/**本地玩家复活数据**/
	private ClanFightPlayerSelfResponse selfResponse;
	private float cTime;
	private float currentResurrecionTime;
	/**
	 * @description 玩家被打败   删除 玩家  刷新状态
	 * */
	internal void DeadFightPlayer(CountryFightPointPlayer  delPlayer){
		// For the local player with pending revive data, the countdown drops by the whole seconds
		// since that data came, with a floor of 1, so 30 after 12.6 s becomes 18. The resurrection
		// scene then takes over, and the method returns before the sprite removal below.
		if (this.selfResponse != null && delPlayer.PlayerResponse != null) {
			int selfPlayerId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
			if(selfPlayerId == delPlayer.PlayerResponse.Uid){
				this.selfResponse.ReviveCountdown -= (short)(Time.time - this.currentResurrecionTime);
				if(this.selfResponse.ReviveCountdown<1)
					this.selfResponse.ReviveCountdown = (short)1;
				CountryFightMapViewer cMapViewer = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
				CountryFightResurrection cResurrection = SceneManager.Instance.loadScene<CountryFightResurrection>(60905);
				cResurrection.SelfResponse = this.selfResponse;
				cResurrection.ResurrectionPrice = cMapViewer.FightMain.Response.Revive_gold;
				this.selfResponse = null;
				return;
			}
		}
		if (delPlayer.IsEnemy) {
			for (int i = 0; i < this.defencePlayers.Count; i++) {
				if(this.defencePlayers[i].PlayerResponse.Uid == delPlayer.PlayerResponse.Uid){
					this.defencePlayers.RemoveAt(i);
					break;
				}
			}
			// Remaining defenders play the run animation while the root slides left one slot;
			// DefencePlayerInFight then stills them and starts the next duel.
			this.AddDefencePlayer();
			for(int i = 0,j = this.defencePlayers.Count;i <j;i++){
				this.defencePlayers[i].InitMoveAtcion();
			}
			this.AddMove(this.defenceRoot.gameObject,"DefencePlayerInFight",-250);	
			this.FightList[1].UpdatePlyer(delPlayer.PlayerResponse,false,false);
		} else {
			for (int i = 0; i < this.attackPlayers.Count; i++) {
				if(this.attackPlayers[i].PlayerResponse.Uid == delPlayer.PlayerResponse.Uid){
					this.attackPlayers.RemoveAt(i);
					break;
				}
			}
			this.AddAttackPlayer();
			for(int i = 0,j = this.attackPlayers.Count;i <j;i++){
				this.attackPlayers[i].InitMoveAtcion();
			}
			// The attack row slides right, and the queue tip is refreshed because the local player
			// may have moved up.
			this.AddMove(this.attackRoot.gameObject,"AttackPlayerInFight",250);
			this.FightList[0].UpdatePlyer(delPlayer.PlayerResponse,false,true);
			this.SetFightTip();
		}
		Utils.SetActive(delPlayer.gameObject,false);
		Destroy(delPlayer.gameObject);
	}

	/// <summary>
	/// Each call adds a fresh TweenPosition that moves the root by moveValue over 0.5 s; the named
	/// callback receives it and destroys it.
	/// </summary>
	private void AddMove(GameObject objTarget,string functionName,float moveValue){
		Vector3 pPo = objTarget.transform.localPosition;
		TweenPosition tg = objTarget.AddComponent<TweenPosition>();
		tg.from = pPo;
		pPo.x += moveValue;
		tg.to = pPo;
		tg.duration = 0.5f;
		tg.eventReceiver = this.gameObject;
		tg.callWhenFinished = functionName;
	}

	private void AttackPlayerInFight(TweenPosition tw){
		Destroy(tw);
		for(int i = 0,j = this.attackPlayers.Count;i <j;i++){
			this.attackPlayers[i].InitShand();
		}
		this.InFight();
	}

	private void DefencePlayerInFight(TweenPosition tw){
		Destroy(tw);
		for(int i = 0,j = this.defencePlayers.Count;i <j;i++){
			this.defencePlayers[i].InitShand();
		}
		this.InFight();
	}

	internal void RemovePlayer(ClanFightPlayerMoveResponse moveResponse){
		// Moves to either revive seat are ignored; any other move takes the player off this point.
		if(moveResponse.TargetSeat.SeatId != this.AttackRevivePoint && moveResponse.TargetSeat.SeatId != this.DefendRevivePoint ){
			int fightType = this.SelfGroup == moveResponse.PlayerResponse.Group ? 0 :1;
			CountryFightDetailInfo dInfo = this.FightList[fightType];
			dInfo.UpdatePlyer(moveResponse.PlayerResponse,false,false);
			this.DelWaitPlayer(moveResponse.PlayerResponse);
			if(fightType == 0)
				this.SetFightTip();
		}
	}

	public void DelWaitPlayer(ClanFightPlayerResponse player){
		int playerId = player.Uid;
		bool isfd = false;// 搜索 战斗中的战斗数据
		// A player who still has a queued result is left in place, since that duel has yet to
		// play.
		for(int i = 0,j = this.fDatas.Count;i < j;i++){
			ClanFightSimpleFightDataResponse fightData = this.fDatas[i];
			if(fightData.AttackerId == playerId || fightData.DefendId == playerId){
				isfd =true;
				break;
			}
		}
		if(!isfd){
			CountryFightPointPlayer clanPlayer = null;
			int index = -1;
			for(int i = 0,j = this.attackPlayers.Count;i < j;i++){
				if(this.attackPlayers[i].PlayerResponse.Uid == playerId){
					clanPlayer = this.attackPlayers[i];
					index = i;
					break;
				}
			}
			if(clanPlayer == null){
				for(int i = 0,j = this.defencePlayers.Count;i < j;i++){
					if(this.defencePlayers[i].PlayerResponse.Uid == playerId){
						clanPlayer = this.defencePlayers[i];
						// Defender matches are offset by 100 so one index records both row and
						// position; rows hold at most four sprites, so the two ranges never meet.
						index = 100 + i;
						break;
					}
				}
			}
			if(clanPlayer == null){
				// A player with no sprite is simply dropped from whichever waiting list holds
				// them.
				for(int i = 0,j = this.AttackPlayerList.Count;i < j;i++){
					if(this.AttackPlayerList[i].Uid == playerId){
						this.AttackPlayerList.RemoveAt(i);
						break;
					}
				}
				for(int i = 0,j = this.DefencePlayerList.Count;i < j;i++){
					if(this.DefencePlayerList[i].Uid == playerId){
						this.DefencePlayerList.RemoveAt(i);
						break;
					}
				}
			}else if(clanPlayer != null && clanPlayer.AttackState == 0) {
				if(index < 100){
					// Each sprite behind the removed one takes the position of the one in front.
					// Attackers at 0, -250, -500 and -750 losing index 1 end at 0, -250 and -500,
					// and the counter drops to 3 so the next sprite takes -750.
					for(int i = this.attackPlayers.Count-1;i > index;i--){
						this.attackPlayers[i].transform.localPosition = this.attackPlayers[i-1].transform.localPosition;
					}
					this.attackPlayers.Remove(clanPlayer);
					this.attackPlayerIndex --;
					this.AddAttackPlayer();
				}else{
					index -= 100;
					for(int i = this.defencePlayers.Count-1;i > index;i--){
						this.defencePlayers[i].transform.localPosition = this.defencePlayers[i-1].transform.localPosition;
					}
					this.defencePlayers.Remove(clanPlayer);
					this.defencePlayerIndex --;
					this.AddDefencePlayer();
				}
				Utils.SetActive(clanPlayer.gameObject,false);
				DestroyImmediate (clanPlayer.gameObject);
				clanPlayer = null;
			}
		}
	}

	private void BackTip(){
		this.SceneManager.AddTips("请返回地图");
		// The highlight id is made once from the current time and reused for every reminder.
		if(this.buttonBackMapLightId == 0)
			this.buttonBackMapLightId = (int)Utils.getCurrentTime();
		this.SceneManager.createHighLight(this.buttonBackMapLightId,this.buttonBackMap.transform,0,0,0);
	}
	/**
	 * @description 进入战斗环节
	 * */
	internal void InFight(){
		this.cTime = Time.time;
		// Without an attacker nothing starts, and waitFight is left unchanged.
		if(this.attackPlayers.Count == 0){
			return;
		}
		// With no defender sprites, an empty boss queue means the side is cleared and the player
		// is prompted to return; pending boss data instead shows BossLoad until the boss fight
		// begins.
		if(this.defencePlayers.Count == 0){
			if(this.fDatas2 == null || this.fDatas2.Count == 0){
				this.SceneManager.AddTips("全歼敌军");
				if(this.buttonBackMapLightId == 0)
					this.buttonBackMapLightId = (int)Utils.getCurrentTime();
				this.SceneManager.createHighLight(this.buttonBackMapLightId,this.buttonBackMap.transform,0,0,0);
				return;
			}else if(this.fDatas2 != null && this.fDatas2.Count > 0 && !this.isInBossFight ){
				Utils.SetActive(BossLoad,true);
				return;
			}
		}
		if(this.isInBossFight == true){
			if(this.fDatas2 != null && this.fDatas2.Count > 0){
				this.attackPlayers[0].KillPlayer = this.bossPlayer;
				this.bossPlayer.KillPlayer = this.attackPlayers[0];
				ClanFightSimpleFightDataResponse fdRep = this.fDatas2[0];
				this.bossPlayer.labelName.text = fdRep.DefendIdName;
				this.bossPlayer.BossPlayerId = fdRep.DefendId;
				this.bossPlayer.IsBigCityBoss = this.IsCityPoint;
				// Winner 0 means the attacker won. The loser's EndHp is forced to 0 so the duel
				// always ends in a kill, and only the winner receives the kill count.
				if(fdRep.Winner == 0){
					fdRep.DefendEndHp = 0;
				}else{
					fdRep.AttackerEndHp = 0;
				}
				this.attackPlayers[0].SetPlayerHP(fdRep.AttackerStartHp, fdRep.AttackerEndHp, fdRep.AttackerMaxHp,fdRep.Winner == 0 ? fdRep.WinnerKillNum : 0);
				this.bossPlayer.SetPlayerHP (fdRep.DefendStartHp, fdRep.DefendEndHp, fdRep.DefendMaxHp, fdRep.Winner == 1 ? fdRep.WinnerKillNum : 0);
				// The boss is cloned rather than made by CreateFightPlayer, so the speeds are
				// copied before AttackState 1 pushes both fighters.
				this.attackPlayers[0].moveSpeed = this.moveSpeed;
				this.attackPlayers[0].fightSpeed = this.fightSpeed;
				this.attackPlayers[0].hpSpeed = this.hpSpeed;
				this.attackPlayers[0].FramesPerSecond = this.FramesPerSecond;
				this.bossPlayer.moveSpeed = this.moveSpeed;
				this.bossPlayer.fightSpeed = this.fightSpeed;
				this.bossPlayer.hpSpeed = this.hpSpeed;
				this.bossPlayer.FramesPerSecond = this.FramesPerSecond;
				this.attackPlayers[0].IsFirstAttack = true;
				this.attackPlayers[0].AttackState = 1;
				this.bossPlayer.AttackState = 1;
				waitFight = false;
				this.fDatas2.RemoveAt(0);
			}else{
				this.waitFight = true;
			}
		}else{ 
			if(this.fDatas.Count == 0){
				this.waitFight = true;
				return;
			}
			ClanFightSimpleFightDataResponse fightData = this.fDatas[0];
			this.attackPlayers[0].KillPlayer = this.defencePlayers[0];
			this.defencePlayers[0].KillPlayer = this.attackPlayers[0];
			if(fightData.Winner == 0){
				fightData.DefendEndHp = 0;
			}else{
				fightData.AttackerEndHp = 0;
			}
			// When the front attacker is in group 1, the result's attacker matches the attack row;
			// otherwise attacker and defender are swapped to match the rows.
			if(this.attackPlayers[0].PlayerResponse.Group == 1){
				if(this.attackPlayers[0].PlayerResponse.Uid != fightData.AttackerId){
					// A front sprite whose Uid differs from the result gets its delEffect enabled,
					// and the result stays at the head of fDatas for the next call.
					this.attackPlayers[0].delEffect.enabled = true;
					return;
				}
				if(this.defencePlayers[0].PlayerResponse.Uid != fightData.DefendId){
					this.defencePlayers[0].delEffect.enabled = true;
					return;
				}
				this.attackPlayers[0].SetPlayerHP(fightData.AttackerStartHp, fightData.AttackerEndHp, fightData.AttackerMaxHp,fightData.Winner == 0 ? fightData.WinnerKillNum : 0);
				this.defencePlayers[0].SetPlayerHP (fightData.DefendStartHp, fightData.DefendEndHp, fightData.DefendMaxHp, fightData.Winner == 1 ? fightData.WinnerKillNum : 0);
			}else{
				if(this.attackPlayers[0].PlayerResponse.Uid != fightData.DefendId){
					this.attackPlayers[0].delEffect.enabled = true;
					return;
				}
				if(this.defencePlayers[0].PlayerResponse.Uid != fightData.AttackerId){
					this.defencePlayers[0].delEffect.enabled = true;
					return;
				}
				this.attackPlayers[0].SetPlayerHP(fightData.DefendStartHp, fightData.DefendEndHp, fightData.DefendMaxHp,fightData.Winner == 1 ? fightData.WinnerKillNum : 0);
				this.defencePlayers[0].SetPlayerHP (fightData.AttackerStartHp, fightData.AttackerEndHp, fightData.AttackerMaxHp, fightData.Winner == 0 ? fightData.WinnerKillNum : 0);
			}
			Utils.SetActive(this.attackPlayers[0].gameObject,true);
			Utils.SetActive(this.defencePlayers[0].gameObject,true);
			// Only the attacker is marked to open the exchange; the defender answers through the
			// hit chain.
			this.attackPlayers[0].IsFirstAttack = true;
			this.attackPlayers[0].AttackState = 1;
			this.defencePlayers[0].AttackState = 1;

			this.fDatas.RemoveAt(0);
			this.waitFight = false;
			this.attackPlayers[0].moveSpeed = this.moveSpeed;
			this.attackPlayers[0].fightSpeed = this.fightSpeed;
			this.attackPlayers[0].hpSpeed = this.hpSpeed;
			this.attackPlayers[0].FramesPerSecond = this.FramesPerSecond;
			this.defencePlayers[0].moveSpeed = this.moveSpeed;
			this.defencePlayers[0].fightSpeed = this.fightSpeed;
			this.defencePlayers[0].hpSpeed = this.hpSpeed;
			this.defencePlayers[0].FramesPerSecond = this.FramesPerSecond;
		}
	}

	public override void OnBack ()
	{
		// Sends request 13 for this point and stops the reminder. Any unused revive data is then
		// handed to the map viewer, with its SendPointFight_Id cleared.
		RequestFactory.SendClanFightRequest(13,this.response.TargetPointId);
		CancelInvoke("BackTip");
		base.OnBack ();
		if(this.selfResponse != null){
			CountryFightMapViewer mapViewer = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
			if(mapViewer != null){
				mapViewer.SendPointFight_Id = 0;
				mapViewer.TempSelfResponse = this.selfResponse;
			}
		}
	}

	public string GetKillNum(int killNum){
		return Utils.replace(this.killNumTIp,sKey,System.Convert.ToString(killNum));
	}

	public ClanFightPlayerSelfResponse PlayerSelfResponse{
		set{ 
			this.selfResponse = value; 
			// The arrival time is kept so DeadFightPlayer can subtract the time already waited.
			this.currentResurrecionTime = Time.time;
		}
	}
	private bool isInBossFight = false;
	private CountryFightPointPlayer bossPlayer;
	private void InBossFight(){
		/**创建 BOSS**/
		if(!this.isInBossFight){
			this.isInBossFight = true;
			this.defenceRoot.transform.localPosition = new Vector3(289,-50,0);
			this.bossPlayer = Utils.getInst(this.defenceRoot.gameObject,this.attackPlayers[0].gameObject).GetComponent<CountryFightPointPlayer>();
			this.bossPlayer.IsEnemy = true;
			this.bossPlayer.AttackState = 0;
			this.bossPlayer.MParnt = this;
			Utils.SetActive(this.bossPlayer.objName,false);
			this.InFight();
		}
	}
//	当BOss 来的时候才闪现  ，挂了就不在闪现
	public GameObject BossLoad;
}
