/*
 * Drives one fighter sprite in a duel on a physics-pushed row. The viewer sets its response, HP
 * and speeds, then sets AttackState to 1, which pushes the rigidbody toward the opponent with a
 * run animation. When it collides with an object of the same tag, the fighter marked IsFirstAttack
 * switches to the attack loop and, after fightSpeed, calls the opponent's AddHP. The pair then
 * trade hits through Invoke until the fighter whose EndHp is at most zero takes its final hit, and
 * the survivor then settles on its own EndHp. Each hit spawns a damage popup and lowers the slider
 * after hpSpeed.
 */
using UnityEngine;
using com.think.data.prefab;

public class CountryFightPointPlayer : MonoBehaviour {

	/**移动方向 0 从左往右  1 从右往左**/
	public int MoveDir { get; set; }
	/**动画 精灵**/
	public UISpriteAnimation spritePlayer;
	/**玩家名称**/
	public UILabel labelName;
	/**战胜次数**/
	public UILabel labelKillNum;
	/**血条**/
	public UISlider sliderHp;
	/**刚体**/
	public Rigidbody rBody;
	/**动画**/
	public ActiveTweenGroup delEffect;
	/**名称根节点**/
	public GameObject objName;
	/**播放血量动画**/
	public Transform transHp;
	public CountryFightWarViewer MParnt { get; set;}
	/**第一次打斗**/
	public bool IsFirstAttack { get; set;}
	public int moveSpeed { get; set;}
	public float fightSpeed  { get; set;}
	public float hpSpeed { get; set; }
	/**每秒帧效果**/
	public int FramesPerSecond { get; set;}
	/**最大血量**/
	public int MaxHp { get; set;}
	/**当前血量**/
	public int StartHp { get; set;}
	/**打后血量**/
	public int EndHp { get; set;}
	/**连续胜利次数**/
	public int KillNum { get; set;}
	/**玩家职业**/
	public byte PlayerType { get; set;}
	/**是否在战斗中**/
	private bool isInFight;
	/**是否是BOss 头像部件**/
	public UITexture textBossHead;
	/**是否大本营防守Boss**/
	private bool isBigCityBoss;
	public bool IsBigCityBoss {
		get{return this.isBigCityBoss;}
		set { 
			this.isBigCityBoss = value;
			Utils.SetActive(textBossHead.gameObject,this.isBigCityBoss);
			Utils.SetActive(this.labelKillNum.gameObject,!this.isBigCityBoss);
		}
	}

	/**BOSS 玩家ID**/
	private int bossPlayerId;
	public int BossPlayerId {
		get{ return this.bossPlayerId;}
		set{
			this.bossPlayerId = value;
			// A non-zero boss id loads the boss head texture onto a new material and hides the
			// kill count.
			if(this.bossPlayerId != 0){
				Texture bossHead =  Utils.LoadTextureAsResource("guide/11001");
				this.textBossHead.material = new Material(Shader.Find("Unlit/Transparent Colored"));
				this.textBossHead.material.mainTexture = bossHead;
				Utils.SetActive(this.labelKillNum.gameObject,false);
			}
		}
	}
	/**打斗中次数   客户端数据**/
	private int fightCount = 0;
	/**最大打斗次数 **/
	private int maxFightCount = 2;
	private bool isEnemy;
	public bool IsEnemy {
		set{ 
			this.isEnemy = value;
			this.MoveDir = this.isEnemy ? 1 : 0;
		}
		get{ return this.isEnemy;}
	}
	/**玩家返回数据**/
	private com.think.messages.ClanFightPlayerResponse playerResponse;
	/// <summary>
	/// The setter reads MParnt, so MParnt must be assigned first, as CreateFightPlayer does.
	/// </summary>
	public com.think.messages.ClanFightPlayerResponse PlayerResponse{
		get{return this.playerResponse;}
		set{
			this.playerResponse = value;
			this.labelName.text = this.playerResponse.PlayerName;
			this.labelKillNum.text = this.MParnt.GetKillNum(this.playerResponse.WinnerKillNum);
		}
	}
	/**动画状态**/
	private string[] spriteAniName = new string[]{"Bing_","Che_","Qi_"};
	private string[] spriteMoveDir = new string[]{"Right_","Left_"};
	private string[] spriteAction = new string[]{"Attack","Run"};

	/**播放血量变化**/
	private float valueHp = 0;
	/**
	 * @description UNITY组件  开始
	 * */
	void Start () {
		Utils.SetActive(this.objName,true);
	}

	private void MoveAA(){
		// The force points toward +x when MoveDir is 0 and toward -x otherwise; OnCollisionEnter
		// applies the opposite force to stop the fighter.
		this.rBody.AddForce(new Vector3(this.MoveDir == 0 ? this.moveSpeed: -this.moveSpeed,0,0));
	}

	/**
	 * @description 设置血量
	 * */
	public void SetPlayerHP(int startHp,int endHp,int maxHp,int killNum){
		this.StartHp = startHp;
		this.EndHp = endHp;
		this.MaxHp = maxHp;
		this.sliderHp.sliderValue = (float)this.StartHp/(float)this.MaxHp;
		// valueHp is the total damage to show, which AddHP spreads over the hits. Resetting
		// fightCount makes the next exchange open with random hits.
		this.valueHp = startHp - endHp;
		this.KillNum = killNum;
		this.fightCount = 0;
		Utils.SetActive(this.objName,true);
		Utils.SetActive(this.sliderHp.gameObject,true);
	}

	/**移动标记 0 未移动     1已经移动  2  交战中**/
	private byte attackState;
	public byte AttackState{
		get{return this.attackState;}
		set{
			Debug.Log(" -- attackState : " + this.attackState + " - value : " + value);
			// Once in state 2 or 3, requests for 0 or 1 are ignored, so a fighter already dueling
			// is never sent back to idle or running.
			if(this.attackState >=2 && value <= 1) return;
			this.attackState = value;
			switch(this.attackState){
				case 0:
				case 3:
					this.InitShand();
					break;
				case 1:
					// Nothing in this class clears isInFight, so after a fighter's first exchange
					// a later state 1 gives it no new push or run animation.
					if(!this.isInFight){
						this.InitMoveAtcion();
						this.MoveAA();
					}
					break;
				case 2:
					this.isInFight = true;
					this.spritePlayer.enabled = true;
					this.spritePlayer.namePrefix = this.spriteAniName[this.PlayerType] + this.spriteMoveDir[this.MoveDir] + this.spriteAction[0];
					this.spritePlayer.loop= true;
					this.spritePlayer.framesPerSecond = this.FramesPerSecond;
					this.spritePlayer.rebuild();
					break;
			}
		}
	}

	public void InitShand(){
		// Shows the first attack frame as a still pose and stops the animator.
		this.spritePlayer.GetComponent<UISprite>().spriteName = this.spriteAniName[this.PlayerType] + this.spriteMoveDir[this.MoveDir] + this.spriteAction[0] + "_01";
		this.spritePlayer.enabled = false;
	}

	public void InitMoveAtcion(){
		this.spritePlayer.enabled = true;
		this.spritePlayer.namePrefix = this.spriteAniName[this.PlayerType] + this.spriteMoveDir[this.MoveDir] + this.spriteAction[1];
		this.spritePlayer.framesPerSecond = this.FramesPerSecond;
		this.spritePlayer.eventReceiver = null;
		this.spritePlayer.loop= true;
		this.spritePlayer.rebuild();
	}

	/// <summary>
	/// 碰撞
	/// </summary>
	/// <param name="collision"></param>
	void OnCollisionEnter(Collision collision){
		bool isFight = false;
		if(this.gameObject.tag == collision.gameObject.tag){
			if(this.attackState == 1){
				// The opposite force cancels the approach push of a fighter that was still
				// running.
				this.rBody.AddForce(new Vector3(this.MoveDir == 0 ? -this.moveSpeed : this.moveSpeed,0,0));
				isFight = true;
			}
			// Both counters are reset so the coming exchange starts in the random-damage phase.
			this.fightCount = 0;
			if(this.KillPlayer != null)
				this.KillPlayer.fightCount = 0; 
			// Only the fighter marked IsFirstAttack opens the exchange; a fighter that was running
			// without the mark drops to state 3, the still pose.
			if(this.IsFirstAttack){
				this.IsFirstAttack = false;
				this.AttackState  = 2;
				Invoke("PlayerFight",this.fightSpeed);
			}else if(isFight){
				this.AttackState = 3;
			}
		}
	}
	/// <summary>
	/// 当前交战的对手
	/// </summary>
	public CountryFightPointPlayer KillPlayer { get; set;}
	private void PlayerFight(){
		this.AttackState = 3;
		this.KillPlayer.AddHP();
	}

	public void AddHP(){
		this.AttackState = 2;
		int hp = -1;
		// With maxFightCount 2, the first hit a fighter takes is random and every later one is
		// EndHp - StartHp. That lands exactly on EndHp because AddHp has already lowered StartHp.
		// For example, 1000 down to 400 gives valueHp 600 and hpCount 300, so the first hit is
		// drawn by GetRand between 150 and 450 and the second takes the rest.
		if(fightCount >= maxFightCount - 1){
			hp = this.EndHp - this.StartHp;
			// A fighter at zero or below ends the exchange on this hit and calls the opponent's
			// EndUpdataHp; otherwise it strikes back after fightSpeed.
			if(this.EndHp <= 0){
				this.delEffect.enabled = true;
				this.InitShand();
				this.KillPlayer.EndUpdataHp();
			}else{
				Invoke("PlayerFight",this.fightSpeed);
			}
		}else{
			int hpCount = (int)(this.valueHp/this.maxFightCount);
			hp = Utils.GetRand(hpCount/2, hpCount*3/2) * -1;
			Invoke("PlayerFight",this.fightSpeed);
		}
		this.AddHp(hp);
		this.fightCount += 1;
	}
	/// <summary>
	/// 防止 客户端 与 服务器计算不一致
	/// </summary>
	public void EndUpdataHp(){
		// Applies any gap left between StartHp and EndHp so the display finishes on the given end
		// value.
		if(this.EndHp != this.StartHp)
			this.AddHp(this.EndHp - this.StartHp);
		if(this.EndHp <= 0){
			this.delEffect.enabled = true;
		}else{
			this.labelKillNum.text = this.MParnt.GetKillNum(this.KillNum);
		}
		this.AttackState = 3;
		this.IsFirstAttack = false;
	}

	/// <summary>
	/// 更新血量
	/// </summary>
	private void UpdateHP(){
		this.sliderHp.sliderValue = (float)this.StartHp/(float)this.MaxHp;
	}

	/// <summary>
	/// 删除玩家
	/// </summary>
	private void DelPlayer(){
		this.MParnt.DeadFightPlayer(this);
	}

	/// <summary>
	/// 添加HP
	/// </summary>
	/// <param name="hp">Hp.</param>
	private void AddHp(int hp){
		// Non-negative values become -1, so every hit shows and removes at least one point.
		if(hp >=0)
			hp = -1;
		PrefabComponentManager.ComponentConfigItem ms = PrefabComponentManager.instance.GetPrefabComponentConfig(40304);
		GameObject inst = Utils.getInst(this.transHp.gameObject,Resources.Load(ms.Path));
		Pve3Hp pH = inst.GetComponent<Pve3Hp>();
		pH.startHpAnim(hp,this.MoveDir == 1,this.gameObject,"EndHpAnim");
		this.StartHp += hp;
		// The slider catches up with the popup after hpSpeed seconds.
		Invoke("UpdateHP",this.hpSpeed);
	}
}
