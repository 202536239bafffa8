/*
 * Drives one unit's token on the battle board: a general sprite plus a row of soldier sprites,
 * with HP and anger bars, damage labels, buff effects and a frame-based animation. Assigning
 * Information loads the unit's sprite configs and atlases and resets HP and anger. Assigning Harm
 * then feeds in damage, buffs, anger and damage type, which start BeAttack or Dodge animations
 * through SetFightAction. Update advances the current action one frame per tick, scaled by
 * FightQueue.speedRate, reports each frame to FightQueue.CallbackActionFrame, and returns to Stand
 * at the end. HP is shown by how many soldier sprites stay visible: minus fades them out and
 * addition brings them back. IsFightActionOver and IsHarmActionOver expose when this unit's attack
 * and hit sequences have finished.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;
using com.think.manager.solider;
using System;

public class FightSoliderScript : MonoBehaviour {
	public bool isAdviser;
	public UILabel labelName;
	public UISlider spriteBarHp;
	public UISlider spriteBarAnger;
	public UITexture spriteIcon;
	public GameObject parentFlag;
	public GameObject parentIcon;
	public UILabel labelDamageHp;
	public UILabel labelSkill;
	public GameObject objFire;
	/// <summary>
	/// Single effect object created by the BufferId setter; it is replaced or destroyed when
	/// BufferId changes and destroyed by Activation.
	/// </summary>
	GameObject bufferRoot;
	public UISprite spriteAnger;
	public UISprite spriteDamageType;
	public string soliderNameEx;
	public string generalNameEx;


	public UISprite[] gameObjectSolider;
	public UISprite gameObjectGeneral;
	public Transform tranShadow;
	public Transform[] tranSoliders;
	public Transform tranGeneral;
	public UISprite[] spriteBufferIcon;
	
	Vector3 cachedLocalScaleGeneral;
	Vector3 cachedLocalScaleSolider;
	/// <summary>
	/// Sprite names of the general's atlas in atlas list order; setSprite indexes them by animation
	/// frame, so frame numbers map directly to atlas positions.
	/// </summary>
	string[] spriteNameGeneral;
	string[] spriteNameSolider;
	public float useSkillWaitTime = 0.8f;
	public bool isEnemy;

	// ------------------ 战斗参数 ------------------
	public float duration = 0.08f;
	/// <summary>
	/// Number of Update ticks a Dodge lasts before the unit snaps back to its cached position.
	/// </summary>
	public int dodgeOffsetMax = 5;
	public float dodgeXOffset = 2f;
	public float dodgeYOffset = 2f;
	/// <summary>
	/// Ticks between dodge position shifts; it is compared with a post-increment, so a shift fires
	/// once the counter has already reached this value.
	/// </summary>
	public int dodgeBackFrameMax = 10;
	/// <summary>
	/// Out of 10: the chance that each soldier advances its frame on a randomised setSprite call; 6
	/// means about 60% of soldiers change each tick, which keeps the row out of step.
	/// </summary>
	public int frameRandom = 6;
	System.Random rand = new System.Random();
	#region OnFightInfo参数
	public FightQueueScript FightQueue { get; set; }
	public Transform beAttackPosition { get; set; }
	public Transform moveStartPosition { get; set; }
	public Transform moveEndPosition { get; set; }
	public SoliderItem soliderConfig { get; set; }
	public SoliderItem generalConfig { get; set; }
	public UIAtlas atlasSolider { get; set; }
	public UIAtlas atlasGeneral { get; set; }
	#endregion
	#region OnFightAction参数

	#region 碰撞矫正
	public Vector2 offsetSolider { get; set; }
	public Vector2 offsetGeneral { get; set; }
	public string[] SpriteNameGeneral {
		set{ spriteNameGeneral = value;}
	}
	public string[] SpriteNameSolider {
		set{ spriteNameSolider = value;}
	}
	#endregion

	int groupIndex;
	bool mIsLeader;
	public byte Key_Index { get; set; }
	/// <summary>
	/// To know which group of fight the current object belongs
	/// </summary>
	public int GroupIndex {
		get {
			return groupIndex;
		}
		set {
			groupIndex = value;
		}
	}
	/// <summary>
	/// 士兵Index是否是leader
	/// </summary>
	public bool IsLeader {
		get {
			return mIsLeader;
		}
		set {
			mIsLeader = value;
		}
	}
	
	bool mUseSkill;
	/// <summary>
	/// When true, finishing the Fight animation does not mark the action over; isFightActionOver is
	/// then set by OnEndAttackSkill after beginAttackerSkill's delay.
	/// </summary>
	public bool UseSkill {
		set { mUseSkill = value; }
	}
	string skillName;

	/// <summary>
	/// Shown once on labelSkill when the Fight animation ends, then cleared so it is not shown
	/// again.
	/// </summary>
	public string SkillName {
		set { skillName = value; }
	}
	#endregion

	#region 属性
	public UISprite spriteIconBackground;
	FightFriendDataResponse information;
	public FightFriendDataResponse Information {
		get {
			return information;
		}
		set {
			information = value;
			// Combat units load both the soldier config from Category and the general config from
			// Image; an adviser has only a general sprite.
			if(!isAdviser) {
				short image = information.Category;
				short imageGeneral = information.Image;
				SoliderItem soliderItem = SoliderManager.instance.getSoliderItem(image);
				SoliderItem generalItem = SoliderManager.instance.getSoliderItem(imageGeneral);
				soliderConfig = soliderItem;
				generalConfig = generalItem;
				if(isEnemy) {
					atlasSolider = soliderItem.DefenderAtlas;
					atlasGeneral = generalItem.DefenderAtlas;
				} else {
					atlasSolider = soliderItem.AttackerAtlas;
					atlasGeneral = generalItem.AttackerAtlas;
				}
				// A unit with an icon id, or the leader, shows a portrait loaded in activeIcon;
				// others show the flag.
				if(information.Icon > 0 || mIsLeader) {
					activeIcon();
				} else {
					activeFlag();
				}
				
				labelName.text = information.Role_name;
				if(information.Category_type > 0) {
					spriteIconBackground.color = getCategoryColor2(information.Category_type);
				}

				if(information.Ordnance_type > 0) {
					GeneralEffectType = information.Ordnance_type;
				}

                // HP starts full. maxAngerValue must be set before AngerValue because the anger
                // setter divides by it.
                hp = information.MaxHp;
                maxAngerValue = information.Release_skill_dander;
                AngerValue = information.Dander;
			} else {

				short imageGeneral = information.Image;
				// Image ids outside 30001 to 30019 fall back to 30001, so an adviser always has a
				// general config to load.
				if((imageGeneral >= 30001 && imageGeneral <= 30019) == false) {
					imageGeneral = 30001;
				}
				SoliderItem generalItem = SoliderManager.instance.getSoliderItem(imageGeneral);
				generalConfig = generalItem;
				if(isEnemy) {
					atlasGeneral = generalItem.DefenderAtlas;
				} else {
					atlasGeneral = generalItem.AttackerAtlas;
				}
				// Only advisers record their start position here; for other units it comes only
				// from the CachePosition setter. Dodge, moveToAttack and back2 return to this
				// position.
				mCachePosition = transform.localPosition;
			}
			// Draws frame 0; the first call also assigns the atlases just chosen and builds the
			// sprite name arrays.
			setSprite(0, false);
		}
	}

	/// <summary>
	/// Maps category types 1 to 5 onto solid colours for the icon background; any other value gives
	/// white.
	/// </summary>
	public Color getCategoryColor2(byte categoryType) {
		switch(categoryType) {
		case 1:
			return Color_.GetColor(124, 255, 114);
		case 2:
			return Color_.GetColor(0, 198, 255);
		case 3:
			return Color_.GetColor(255, 69, 69);
		case 4:
			return Color_.GetColor(216, 114, 255);
		case 5:
			return Color_.GetColor(255, 222, 0);
		}
		return Color.white;
	}

	/// <summary>
	/// Same mapping with translucent colours (alpha about 0.59); any other value gives opaque
	/// white.
	/// </summary>
	public Color getCategoryColor(byte categoryType) {
		switch(categoryType) {
		case 1:
			return new Color(0.5098f, 1f, 0f, 0.5882f);
		case 2:
			return new Color(0.2352f, 1f, 0.8823f, 0.5882f);
		case 3:
			return new Color(1f, 0f, 0f, 0.5882f);
		case 4:
			return new Color(0.8823f, 0.3921f, 0.8823f, 0.5882f);
		case 5:
			return new Color(0.8627f, 1f, 0f, 0.5882f);
		}
		return Color.white;
	}

	/// <summary>
	/// 显示兵将头像
	/// </summary>
	void activeIcon() {
		Utils.SetActive(parentFlag, false);
		// The portrait material is created once from Resources under Look/ plus the icon id and
		// kept on spriteIcon, so later calls only toggle visibility.
		if(spriteIcon.material == null) {
			UnityEngine.Object iconObject = Resources.Load("Look/" + information.Icon);
			Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
			mat.mainTexture = iconObject as Texture;
			spriteIcon.material = mat;
		}
		Utils.SetActive(parentIcon, true);
	}
	void activeFlag() {
		Utils.SetActive(parentIcon, false);
		Utils.SetActive(parentFlag, true);
	}
	#endregion

	#region 战斗参数
	/// <summary>
	/// Current animation frame, used directly as the index into the sprite name arrays.
	/// </summary>
	int frame;
	int dodgeBackFrame;
	int dodegOffset;
	Vector3 mCachePosition;
	public Vector3 CachePosition {
		set { mCachePosition = value; }
	}

	bool isFightActionOver;
	public bool IsFightActionOver {
		get { return isFightActionOver; }
		set { isFightActionOver = value; }
	}

	bool isNeedMove;
	public bool IsNeedMove {
		get { return isNeedMove; }
		set { isNeedMove = value; }
	}
	bool isMoved;
	public bool IsMoved {
		get { return isMoved; }
		set { isMoved = value; }
	}
	public Vector3 MoveTargetPosition { get; set; }
	HarmTargetResponse harm;
	public HarmTargetResponse Harm {
		get { return harm; }
		set {
			harm = value;

			// Order matters: DamageHp may start BeAttack, and AttackEffect runs last so that a
			// dodge (damage type 1) replaces that action.
			DamageHp = harm.DamageHp;
			if(harm.__isset.bufferList) {
				BufferIdList = harm.BufferList;
			}
			// Anger from the hit applies only to the unit being hit, not to the attacker.
			if(FightQueue.isAttacker(Information.Role_instance_id) == false)
				AngerValue = harm.TargetDander;
			AttackEffect = harm.DamageType;
		}
	}
	byte attackEffect;
	public byte AttackEffect {
		get {
			return attackEffect;
		}
		set {
			attackEffect = value;
			// Type 0 means no effect. Type 1 also starts the Dodge animation. Types 1 to 4 each
			// pick one sprite from sns.
			if(attackEffect != 0) {
				if(attackEffect == 1) {
					SetFightAction(FightAction.Dodge);
				}
				showAttackEffect();
			}
		}
	}
	string[] sns = new string[] {"10049", "10050", "10052", "10048"};
	void showAttackEffect() {
		if(attackEffect > 0) {
			spriteDamageType.spriteName = sns[attackEffect - 1];
			Utils.SetActive(spriteDamageType.gameObject, true);
		}
	}

	int hp;
	int damageHp;
	/// <summary>
	/// The three flags together make up IsHarmActionOver; each is cleared when its animation starts
	/// and set when it ends.
	/// </summary>
	bool isHarmActionOver = true;
	bool isBloodAnimPlayOver = true;
	bool isSkillHarmPlayOver = true;


	public int DamageHp {
		get {
			return damageHp;
		}
		set {
			damageHp = value;
			// Negative values are damage and positive values are healing. Example: hp 800, MaxHp
			// 1000 and damage -300 give hp 500 and a bar of 0.5; the bar is capped at 1 if healing
			// overshoots.
			if(damageHp != 0) {
				isBloodAnimPlayOver = false;
				hp += damageHp;
				float sliderValue = (float)hp / information.MaxHp;
				spriteBarHp.sliderValue = sliderValue < 1 ? sliderValue : 1;
				AddAttribute("" + damageHp, damageHp > 0 ? true : false);
				// Soldiers are not faded here for damage: Update calls doDamage when the BeAttack
				// animation reaches frame 12. Healing restores soldiers at once.
				if(damageHp < 0) {
					SetFightAction(FightAction.BeAttack);
				} else if(damageHp > 0){
					addition();
				}
			}
		}
	}

	/// <summary>
	/// 掉血加血
	/// </summary>
	public void AddAttribute(string mes, bool isAdd){
		// Green for healing, red for damage; the label is shown with the text as given.
		if(isAdd) {
			labelDamageHp.color = Color_.GetColor(49, 255, 49);

		} else {
			labelDamageHp.color = Color_.GetColor(255, 49, 49);
		}
		Utils.SetActive(labelDamageHp.gameObject, true);
		labelDamageHp.text = mes;
	}

	void addDamageHp(int damageHp) {
		if(damageHp > 0) {
			labelDamageHp.color = Color_.GetColor(49, 255, 49);
			Utils.SetActive(labelDamageHp.gameObject, true);
			labelDamageHp.text = Convert.ToString(damageHp);
		} else if(damageHp < 0) {
			int count = Utils.GetRand(3, 6);
			int damageSplit = damageHp / count;
			for(int i = 0; i <= count; ++i) {
				GameObject gameObject = Instantiate(labelDamageHp.gameObject) as GameObject;
				gameObject.transform.parent = labelDamageHp.transform.parent;
				UILabel label = gameObject.GetComponent<UILabel>();
				label.text = Convert.ToString(damageSplit);
				Utils.SetActive(gameObject, true);
			}
		}
	}

	void doDamage() {
		if(damageHp != 0 && damageHp < 0) {
			minus();
		}
	}

	/// <summary>
	/// 士兵死亡
	/// </summary>
	void minus() {
		// HP is mapped to a 0 to 9 scale that matches the general plus soldier sprites. At or
		// below 0 every soldier and the general fade; above 0 and up to 1 only the soldiers fade,
		// leaving the general.
		float percent = (hp * 9f / information.MaxHp);
		if(percent <= 0) {
			percent = 0;
			foreach(UISprite sprite in gameObjectSolider) {
				if(Utils.IsActive(sprite.gameObject, false)) {
					TweenAlpha tween = sprite.gameObject.AddComponent<TweenAlpha>();
					tween.from = 1;
					tween.to = 0;
					tween.duration = 0.5f;
					tween.eventReceiver = sprite.gameObject;
					tween.callWhenFinished = "Deactivate";
				}
			}
			if(Utils.IsActive(gameObjectGeneral.gameObject, false)) {
				TweenAlpha tween = gameObjectGeneral.gameObject.AddComponent<TweenAlpha>();
				tween.from = 1;
				tween.to = 0;
				tween.duration = 0.5f;
				// The general's fade reports to this object, so OnDisableGeneral hides the whole
				// unit and, for the leader, ends all defenders.
				tween.eventReceiver = gameObject;
				tween.callWhenFinished = "OnDisableGeneral";
			}
		} else if(percent > 0 && percent <= 1){
			foreach(UISprite sprite in gameObjectSolider){
				if(Utils.IsActive(sprite.gameObject, false)){
					TweenAlpha tween = sprite.gameObject.AddComponent<TweenAlpha>();
					tween.from = 1;
					tween.to = 0;
					tween.duration = 0.5f;
					tween.eventReceiver = sprite.gameObject;
					tween.callWhenFinished = "Deactivate";
				}
			}
		}else{
			List<GameObject> gameObjects = new List<GameObject>();
			for(int i = 0, length = gameObjectSolider.Length; i < length; ++i) {
				if(Utils.IsActive(gameObjectSolider[i].gameObject, false)) {
					gameObjects.Add(gameObjectSolider[i].gameObject);
				}
			}
			// Fades enough random soldiers to leave about percent minus one visible. Example: 8
			// visible and hp 450 of 1000 give percent 4.05 and count (int)4.95 = 4, leaving 4.
			// Because percent is above 1 here, count stays below the visible count.
			int count = (int)(gameObjects.Count + 1 - percent); 
			if(count > 0) {
				for(int i = 0; i < count; ++i){
					// Removing the chosen soldier from the list keeps each pick distinct.
					int index = rand.Next() % gameObjects.Count;
					TweenAlpha tween = gameObjects[index].AddComponent<TweenAlpha>();
					tween.from = 1;
					tween.to = 0;
					tween.duration = 0.5f;
					tween.eventReceiver = gameObjects[index].gameObject;
					tween.callWhenFinished = "Deactivate";
					gameObjects.RemoveAt(index);
				}
			}
			gameObjects.Clear();
		}
	}


	/// <summary>
	/// 加血
	/// </summary>
	void addition() {
		// Full HP on the 0 to 9 scale shows every sprite. Otherwise enough hidden soldiers are
		// revealed for the visible count, general included, to reach percent. Example: hp 700 of
		// 1000 gives 6.3; with the general and 3 soldiers visible, count is 2, so two random
		// hidden soldiers appear.
		float percent = hp * 9f / information.MaxHp;
		if(percent >= 9) {
			percent = 9;
			Utils.SetActive(gameObjectGeneral.gameObject, true);
			foreach(UISprite sprite in gameObjectSolider) {
				Utils.SetActive(sprite.gameObject, true);
			}
		} else {
			List<GameObject> havedGameObjects = new List<GameObject>();
			List<GameObject> otherGameObjects = new List<GameObject>();
			havedGameObjects.Add(gameObjectGeneral.gameObject);
			foreach(UISprite sprite in gameObjectSolider) {
				if(Utils.IsActive(sprite.gameObject) == true) {
					havedGameObjects.Add(sprite.gameObject);
				} else {
					otherGameObjects.Add(sprite.gameObject);
				}
			}
			int count = (int)(percent - havedGameObjects.Count);
			if(count > 0) {
				// Stops early once every soldier is already visible.
				for(int i = 0; i < count && otherGameObjects.Count > 0; ++i) {
					int index = rand.Next() % otherGameObjects.Count;
					Utils.SetActive(otherGameObjects[index], true);
					otherGameObjects.RemoveAt(index);
				}
			}
			havedGameObjects.Clear();
			otherGameObjects.Clear();
		}
	}

	/// <summary>
	/// Runs when the general's fade finishes.
	/// </summary>
	void OnDisableGeneral() {
		if(mIsLeader) {
			FightQueue.KillAllDefenders();
		}
		Utils.SetActive(gameObject, false);
	}

	/// <summary>
	/// Forces death: enters BeAttack and fades every sprite now instead of waiting for the
	/// animation to end.
	/// </summary>
	public void killSelf() {
		SetFightAction(FightAction.BeAttack);
        hp = 0;
		minus();
	}

	Dictionary<int, GameObject> mBuffers;

	/// <summary>
	/// 设置Buffer列表
	/// </summary>
	public List<int> BufferIdList {
		// A null or empty list clears every buff effect and icon.
		set {
			List<int> list = value;
			if(list == null || list.Count == 0) {
				if(mBuffers != null) {
					foreach(GameObject go in mBuffers.Values) {
						Utils.SetActive(go, false);
						Destroy(go);
					}
					mBuffers.Clear();
					mBuffers = null;
					foreach(UISprite sprite in spriteBufferIcon) {
						Utils.SetActive(sprite.gameObject, false);
					}
				}
			} else if(list != null && list.Count > 0) {
				if(mBuffers == null) {
					mBuffers = new Dictionary<int, GameObject>(5);
				}

				// Remove old buffers.
				foreach(int bufferId in new List<int>(mBuffers.Keys)) {
					bool contain = false;
					for(int i = 0, length = list.Count; i < length; ++i) {
						if(list[i] == bufferId) {
							contain = true;
							break;
						}
					}
					if(contain == false) {
						GameObject go = mBuffers[bufferId];
						Utils.SetActive(go, false);
						Destroy(go);
						mBuffers.Remove(bufferId);
					}
				}

				// Missing ids are created. A duplicate id in the list creates only one effect,
				// since the second check finds the key just added.
				for(int i = 0, length = list.Count; i < length; ++i) {
					int bufferId = list[i];
					bool contain = false;
					foreach(int key in mBuffers.Keys) {
						if(key == bufferId) {
							contain = true;
							break;
						}
					}
					if(contain == false) {
						createBuffer(bufferId);
					}
				}
				// Up to three icons show the first three ids as sprite names; spriteBufferIcon
				// needs at least three entries, and unused slots are hidden.
				for(int i = 0, length = list.Count; i < length && i < 3; ++i) {
					spriteBufferIcon[i].spriteName = Convert.ToString(list[i]);
					Utils.SetActive(spriteBufferIcon[i].gameObject, true);
				}
				if(list.Count < 3) {
					for(int i = list.Count; i < 3; ++i) {
						Utils.SetActive(spriteBufferIcon[i].gameObject, false);
					}
				}
			}
		}
	}

	/// 创建Buffer预设
	void createBuffer(int bufferId) {
		// Buff effects use prefab config ids offset by 30000, so bufferId 5 uses 30005. The prefab
		// is parented to this unit with an identity transform.
		int prefabConfigItemId = 30000 + bufferId;
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(prefabConfigItemId);
		GameObject gameObject = Instantiate(Resources.Load(item.Path)) as GameObject;
		gameObject.transform.parent = transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		mBuffers.Add(bufferId, gameObject);
	}

	/// <summary>
	/// 开始战斗-处理剩余Buffer效果
	/// </summary>
	public void releaseBuffer() {
		if(mBuffers != null) {
			foreach(GameObject go in mBuffers.Values) {
				Utils.SetActive(go, false);
				Destroy(go);
			}
			mBuffers.Clear();
			mBuffers = null;
			foreach(UISprite sprite in spriteBufferIcon) {
				Utils.SetActive(sprite.gameObject, false);
			}
		}
	}

	byte bufferId;
	/// <summary>
	/// 士兵目前持有Buffer
	/// </summary>
	public byte BufferId {
		get {
			return bufferId;
		}
		set {
			bufferId = value;
			// 255 removes the current effect, 0 leaves it, and any other value replaces it with
			// the prefab at config id 30000 plus the value.
			if(bufferId < 0 || bufferId == 255) {
				if(bufferRoot != null) {
					Destroy(bufferRoot);
				}
			} else if(bufferId > 0) {
				if(bufferRoot) {
					Destroy(bufferRoot);
				}
				int prefabConfigItemId = 30000 + bufferId;
				PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(prefabConfigItemId);
				GameObject objSkill = Instantiate(Resources.Load(item.Path)) as GameObject;
				objSkill.transform.parent = transform;
				objSkill.transform.localPosition = Vector3.zero;
				objSkill.transform.localRotation = Quaternion.identity;
				objSkill.transform.localScale = Vector3.one;
				bufferRoot = objSkill;
			}
		}
	}

	public short maxAngerValue { get; set; }

	short angerValue;
	public short AngerValue {
		get { return angerValue; }
		set {
			angerValue = value;
			float current = angerValue;
			int max;
			// A zero maximum falls back to 100. Example: anger 75 of max 150 sets the bar to 0.5;
			// at or above the max the bar is full and objFire shows.
			if(maxAngerValue != 0) {
				max = maxAngerValue;
			} else {
				max = 100;
			}
			float rate = current / max;
			spriteBarAnger.sliderValue = rate < 1 ? rate : 1;
			Utils.SetActive(objFire, rate >= 1);
		}
	}

	/// <summary>
	/// True only when the hit or dodge, the HP animation and any skill effect on this unit have all
	/// finished.
	/// </summary>
	public bool IsHarmActionOver {
		get {
			return isHarmActionOver && isBloodAnimPlayOver && isSkillHarmPlayOver;
		}
	}

	#region 对目标释放技能
	/// <summary>
	/// 对目标释放技能
	/// </summary>
	/// <param name="skillDestroyTime">Target skill destroy time</param>
	public void beginTargetSkill(float skillDestroyTime) {
		// Blocks IsHarmActionOver until the skill's destroy time has passed.
		isSkillHarmPlayOver = false;
		Invoke("OnEndTargetSkill", skillDestroyTime);
	}
	/// <summary>
	/// 对目标释放技能-播放完成
	/// </summary>
	void OnEndTargetSkill() {
		isSkillHarmPlayOver = true;
	}
	#endregion


	/// <summary>
	/// 扣血动画结束
	/// </summary>
	void OnDisableHp() {
		isBloodAnimPlayOver = true;
	}
	#endregion
	#region OnFightAttack
	/// <summary>Soliders what are hold, no need move when attack. Only judge solider and general.</summary>
	public bool isMoveToAttack() {
		// Hold units and units whose BufferId is 7 attack in place.
		return !soliderConfig.IsHold && !(bufferId == 7);
	}
    #region 攻击方释放技能
    /// <summary>
    /// 攻击终释放技能
    /// </summary>
    /// <param name="skillDurationTime">Skill duration time.</param>
    public void beginAttackerSkill(float skillDurationTime) {
		// isFightActionOver is set after this delay instead of at the end of the Fight animation,
		// for attackers whose UseSkill is true.
		Invoke("OnEndAttackSkill", skillDurationTime);
    }

    /// <summary>
    /// 攻击方释放技能-播放完成
    /// </summary>
    void OnEndAttackSkill() {
    	isFightActionOver = true;
    }
    #endregion
    #endregion

    #region 设置Sprite
    float last;
	
	void Update() {
		
		// One animation step runs per duration × FightQueue.speedRate seconds; with 0.08 and a
		// rate of 1 that is about 12 steps a second. Nothing runs before FightQueue is set.
		if(FightQueue != null && Time.time > last + (duration * FightQueue.speedRate)) {
			last = Time.time;
			switch(currentAction) {
				case FightAction.Stand:
					break;
				case FightAction.Move:
					break;
				case FightAction.Fight:
					if(!isAdviser) {
						frame++;
                        // Frames 1 to 7 are drawn with per-soldier randomness; reaching 8 ends the
                        // attack, reports Fight_End and returns to Stand. Advisers draw frames 1
                        // and 2 and end at 3.
                        if (frame >= 8)
                        {
                            if (mUseSkill == false)
                            {
								isFightActionOver = true;
							}
                            if (!string.IsNullOrEmpty(skillName)) {
								// This solider used skill and back to the position, show skill name.
								Utils.SetActive(labelSkill.gameObject, true);
								labelSkill.text = skillName;
								labelSkill.gameObject.animation.Play("ShowSkill");
								skillName = null;
							}
                            FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
                            SetFightAction(FightAction.Stand);

                        }
                        else
                        {
                            FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
                            setSprite(frame, true);
                        }
					} else {
						frame++;
						if(frame >= 3) {
							if(mUseSkill == false) {
								isFightActionOver = true;
							}
							if(!string.IsNullOrEmpty(skillName)) {
								// This solider used skill and back to the position, show skill name.
								Utils.SetActive(labelSkill.gameObject, true);
								labelSkill.text = skillName;
								labelSkill.gameObject.animation.Play("ShowSkill");
								skillName = null;
							}
							FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
							SetFightAction(FightAction.Stand);
						} else {
							FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
							setSprite(frame, true);
						}
					}
					break;
				case FightAction.BeAttack:
					frame++;
					// BeAttack draws frames 9 to 11 after starting at 8 and ends at 12, where the
					// HP loss is applied to the soldier sprites and the hit is marked over.
					if(frame >= 12) {
						FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
						doDamage();
						isHarmActionOver = true;
						SetFightAction(FightAction.Stand);
					} else {
						FightQueue.CallbackActionFrame(FightAction.BeAttack, frame, false);
						setSprite(frame, false);
					}
					break;
				case FightAction.Dodge:
					dodegOffset++;
					// The dodge ends after dodgeOffsetMax ticks by snapping back to the cached
					// position. dodgeBackFrame is not reset when a dodge starts, so its count
					// carries over between dodges.
					if(dodegOffset >= dodgeOffsetMax) {
						transform.localPosition = mCachePosition;
						FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
						isHarmActionOver = true;
						SetFightAction(FightAction.Stand);
					} else {
						if(dodgeBackFrame++ >= dodgeBackFrameMax) {
							dodgeBackFrame = 0;
							// Enemies shift one way and friendly units the opposite way.
							if(isEnemy) {
								gameObject.transform.localPosition = new Vector3(transform.localPosition.x + dodgeXOffset, 
																				 transform.localPosition.y + dodgeYOffset, 
																				 transform.localPosition.z);
							} else {
								gameObject.transform.localPosition = new Vector3(transform.localPosition.x - dodgeXOffset, 
																				 transform.localPosition.y - dodgeYOffset, 
																				 transform.localPosition.z);
							}
						}
					}
					break;
			}
		}
	}

	/// <summary>
	/// On first use it assigns the atlases, builds the name arrays in atlas order and places
	/// soldiers at tranSoliders less offsetSolider; it then sets the general and soldier sprites to
	/// the given frame. The atlases need at least 12 sprites for BeAttack's frames, and
	/// tranSoliders must be as long as gameObjectSolider.
	/// </summary>
	private void setSprite(int frame, bool isRand) {
		if(gameObjectGeneral.atlas == null) {
			// The scale is read before the atlas is assigned and written back afterwards.
			cachedLocalScaleGeneral = gameObjectGeneral.transform.localScale;

			gameObjectGeneral.atlas = atlasGeneral;
			List<UIAtlas.Sprite> list = gameObjectGeneral.atlas.spriteList;
			List<string> arrayList = new List<string>();
			foreach(UIAtlas.Sprite sprite in list) {
				arrayList.Add(sprite.name);
			}
			spriteNameGeneral = arrayList.ToArray();
			gameObjectGeneral.transform.localScale = cachedLocalScaleGeneral;
		}
		if(gameObjectSolider != null && gameObjectSolider.Length > 0 && gameObjectSolider[0].atlas == null) {
			cachedLocalScaleSolider = gameObjectSolider[0].transform.localScale;
			
			List<UIAtlas.Sprite> list = atlasSolider.spriteList;
			List<string> arrayList = new List<string>();
			foreach(UIAtlas.Sprite sprite in list) {
				arrayList.Add(sprite.name);
			}
			spriteNameSolider = arrayList.ToArray();
			for(int i = 0, length = gameObjectSolider.Length; i < length; ++i) {
				gameObjectSolider[i].atlas = atlasSolider;
				
				gameObjectSolider[i].transform.localScale = cachedLocalScaleSolider;
			
				Vector3 v = tranSoliders[i].localPosition;
				v.x -= offsetSolider.x;
				v.y -= offsetSolider.y;
				gameObjectSolider[i].transform.localPosition = v;
			}
		}
		gameObjectGeneral.spriteName = spriteNameGeneral[frame];
		if(!isAdviser) {
			gameObjectGeneral.MakePixelPerfect();
			Vector3 scale = gameObjectGeneral.transform.localScale;
			// MakePixelPerfect resets the size to the sprite's pixel size, so this fixed factor is
			// applied afresh each frame instead of compounding.
			scale *= 1.71875f;
			gameObjectGeneral.transform.localScale = scale;
			Vector3 v = tranGeneral.localPosition;
			v.x -= offsetGeneral.x;
			v.y -= offsetGeneral.y;
			if(isEnemy) {
				// Enemy generals get a fixed z of 0.4.
				v.z = 0.4f;
			}
			gameObjectGeneral.transform.localPosition = v;
		}
		if(isRand) {
			for(int i = 0, length = gameObjectSolider.Length; i < length; ++i) {
				// With frameRandom 6, a soldier switches to the new frame when the roll is 0 to 5.
				int num = Math.Abs(rand.Next() % 10);
				if(num < frameRandom) {
					gameObjectSolider[i].spriteName = spriteNameSolider[frame];
					gameObjectSolider[i].MakePixelPerfect();
					Vector3 scale = gameObjectSolider[i].transform.localScale;
					scale *= 1.71875f;
					gameObjectSolider[i].transform.localScale = scale;
					Vector3 v = tranSoliders[i].localPosition;
					v.x -= offsetSolider.x;
					v.y -= offsetSolider.y;
					gameObjectSolider[i].transform.localPosition = v;
				}
			}
		} else {
			for(int i = 0, length = gameObjectSolider.Length; i < length; ++i) {
				gameObjectSolider[i].spriteName = spriteNameSolider[frame];
				gameObjectSolider[i].MakePixelPerfect();
				Vector3 scale = gameObjectSolider[i].transform.localScale;
				scale *= 1.71875f;
				gameObjectSolider[i].transform.localScale = scale;
				Vector3 v = tranSoliders[i].localPosition;
				v.x -= offsetSolider.x;
				v.y -= offsetSolider.y;
				gameObjectSolider[i].transform.localPosition = v;
			}
		}

	}

	FightAction currentAction;
	/// <summary>
	/// Sets the starting frame for the action and draws it at once: Stand and Fight start at 0,
	/// Move and Dodge at 1, BeAttack at 8. Fight clears isFightActionOver, while BeAttack and Dodge
	/// clear isHarmActionOver, which Update sets again when they finish.
	/// </summary>
	public void SetFightAction(FightAction action) {
		currentAction = action;
		switch(action) {
			case FightAction.Stand:
				frame = 0;
				setSprite(frame, false);
				break;
			case FightAction.Fight:
				isFightActionOver = false;
				frame = 0;
				setSprite(frame, false);

				// Fight moves toward the target only when isNeedMove is set; Move always does.
				if(isNeedMove)
					moveToAttack();
				break;
			case FightAction.BeAttack:
				isHarmActionOver = false;
				frame = 8;
				setSprite(frame, false);
				break;
			case FightAction.Move:
				frame = 1;
				setSprite(frame, false);
				moveToAttack();
				break;
			case FightAction.Dodge:
				frame = 1;
				dodegOffset = 0;
				isHarmActionOver = false;
				setSprite(frame, false);
				break;
		}
	}

	/// <summary>
	/// Tweens from the cached position to MoveTargetPosition over 0.1s; EndMoveToAttack then
	/// removes the tween so the next attack adds a new one.
	/// </summary>
	void moveToAttack() {
		isMoved = true;
		
		TweenPosition p = gameObject.AddComponent<TweenPosition>();
		p.from = mCachePosition;
		p.to = MoveTargetPosition;
		p.duration = 0.1f;
		p.method = UITweener.Method.EaseOut;
		p.eventReceiver = gameObject;
		p.callWhenFinished = "EndMoveToAttack";
	}

	/// <summary>
	/// Resets the unit for a new fight: all sprites visible, buff effect destroyed, damage label
	/// and anger sprite hidden.
	/// </summary>
	public void Activation() {
		Utils.SetActive(this.gameObject, true);
		Utils.SetActive(gameObjectGeneral.gameObject, true);
		foreach(UISprite sprite in gameObjectSolider){
			Utils.SetActive(sprite.gameObject, true);
		}
		Utils.SetActive(spriteAnger.gameObject, false);
		if(bufferRoot) {
			Destroy(bufferRoot);
		}
		Utils.SetActive(labelDamageHp.gameObject, false);
		Utils.SetActive(spriteAnger.gameObject, false);
	}

	void EndMoveToAttack() {
		TweenPosition tp = GetComponent<TweenPosition>();
		if(tp) {
			DestroyImmediate(tp);
		}
	}

	/// <summary>
	/// Snaps back to the cached position after 0.15s and clears isMoved.
	/// </summary>
	public void backToPosition() {
		Invoke("back2", 0.15f);
	}

	void back2() {
		isMoved = false;
		transform.localPosition = mCachePosition;
	}

	/// <summary>
	/// Reuses a tween to continue from the current position to moveEndPosition in half of
	/// FightQueue.moveDuration, with no finish callback.
	/// </summary>
	void NextMoveStep (TweenPosition p) {
		p.from = transform.localPosition;
		p.to = moveEndPosition.localPosition;
		p.duration = FightQueue.moveDuration / 2;
		p.delay = 0;
		p.eventReceiver = null;
		p.callWhenFinished = null;
		p.Reset();
		p.Play(true);
	}
	#endregion

	#region 扩展
	/// <summary>
	/// 0xFE is the starting value, so the first assignment of any other type loads an effect;
	/// repeated values are ignored.
	/// </summary>
	byte generalEffectType = 0xFE;
	public byte GeneralEffectType {
		set {
			if(generalEffectType != value) {
				generalEffectType = value;
				if(objEffect != null) {
					Utils.SetActive(objEffect.gameObject, false);
					DestroyImmediate(objEffect);
					objEffect = null;
				}
				// Effect prefabs are indexed from Param.WEIPAI_EFFECT, with type 1 mapping to that
				// base; the effect sits at the shadow's position under the shadow's parent.
				UnityEngine.Object item = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_EFFECT + generalEffectType - 1);
				if(item != null) {
					objEffect = Instantiate(item) as GameObject;
					objEffect.transform.parent = tranShadow.parent;
					objEffect.transform.localPosition = tranShadow.localPosition;
					objEffect.transform.localScale = new Vector3(1,1,1);
				}
			}
		}
	}
	GameObject objEffect;

	#endregion
}
