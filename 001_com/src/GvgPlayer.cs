/*
 * Drives one battlefield unit: a sprite-frame animation, an HP slider, floating damage numbers and
 * at most one buff effect child. Response must be set first, because it seeds hp and maxHp, which
 * Harm later updates. Frames advance on a repeating spriteAnim invoke. Run loops, while Attack
 * plays once and then returns to Run.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.prefab;

public class GvgPlayer : MonoBehaviour {

	public UISprite[] sprites;
	
	public UISlider sliderHp;
	
	public UILabel labelName;
	
	public UILabel labelDamageHp;
	
	private int hp;
	
	private int maxHp;
	
	private GameObject bufferObject;
	
	public readonly string[] ACTION_SPRITE_RUN = new string[]{"01","02","03"};
	
	public readonly string[] ACTION_SPRITE_ATTACK = new string[]{"01","02","03","04","05","06","07","08"};
	
	private float mActionDuration = 0.2f;
	
	private GPAction mAction;
	
	private string[] mActionSprites;
	
	private int mActionSpriteIndex;
	
	private bool isLoop = true;
	
	private GVGObjectResponse response;
	
	public GVGObjectResponse Response{
		get{return response;}
		set{
			response = value;
			Init();
		}
	}
	
	/// <summary>
	/// DamageHp is added, so a negative value lowers hp: hp 80, maxHp 100 and DamageHp -30 leave hp
	/// at 50 and the slider at 0.5.
	/// </summary>
	public GVGHarmTargetResponse Harm{
		set{
			GVGHarmTargetResponse resp = value;
			if(resp.DamageHp != 0){
				hp += resp.DamageHp;
				sliderHp.sliderValue = (float)hp / (float)maxHp;
				createDamageHp(resp.DamageHp);
			}
			// A BufferId that is set but equals 0 only removes the current buff; any other id
			// replaces it, destroying the old child first.
			if(resp.__isset.bufferId){
				if(resp.BufferId != 0){
					if(bufferObject != null){
						Utils.SetActive(bufferObject, false);
						Destroy(bufferObject);	
					}
					// Buff effect configs sit at 30000 plus the buff id, so BufferId 5 loads
					// config 30005.
					int id = 30000 + resp.BufferId;
					PrefabComponentManager.ComponentConfigItem config = PrefabComponentManager.instance.GetPrefabComponentConfig(id);
					bufferObject  = Instantiate(Resources.Load(config.Path)) as GameObject;
		            bufferObject .transform.parent = transform;
		            bufferObject .transform.localPosition = Vector3.zero;
		            bufferObject .transform.localRotation = Quaternion.identity;
		            bufferObject .transform.localScale = Vector3.one;
				}else if(bufferObject != null){
					Utils.SetActive(bufferObject, false);
					Destroy(bufferObject);	
				}
			}
		}
	}
	
	public GPAction Action{
		set{
			mAction = value;
			switch(mAction){
			case GPAction.Run:
				doRun();
				break;
			case GPAction.Attack:
				doAttack();
				break;
			}
		}
	}
	
	public enum GPAction : byte{
		Run = 1,
		Attack = 2,
	}
	
	void Start(){
		doRun();
	}
	
	void Init(){
		hp = response.Hp;
		maxHp = response.MaxHp;
		sliderHp.sliderValue = (float)hp / (float)maxHp;
		labelName.text = Convert.ToString(response.ObjectID);
	}
	
	/// <summary>
	/// Clones the template label under the same parent, and values that raise hp turn green. When
	/// the position tween finishes, it calls DestroyDamageHp on this object with the tweener.
	/// </summary>
	private void createDamageHp(int damageHp){
		GameObject go = Instantiate(labelDamageHp.gameObject) as GameObject;
		go.transform.parent = labelDamageHp.transform.parent;
		Utils.SetActive(go,true);
		
		UILabel label = go.GetComponent<UILabel>();
		label.text = Convert.ToString(damageHp);
		if(damageHp > 0){
			label.color = Color.green;
		}
		
		TweenScale tween = go.AddComponent<TweenScale>();
		tween.from = new Vector3(20,20,1);
		tween.to = new Vector3(30,30,1);
		tween.duration = 0.3f;
		
		TweenPosition pos = go.AddComponent<TweenPosition>();
		pos.from = new Vector3(-10,-10,-0.5f);
		pos.to = new Vector3(-30, 40, -0.5f);
		pos.duration = 0.5f;
		pos.eventReceiver = gameObject;
		pos.callWhenFinished = "DestroyDamageHp";
	}
	
	private void DestroyDamageHp(UITweener tweener){
		if(tweener != null){
			Utils.SetActive(tweener.gameObject, false);
			Destroy(tweener.gameObject);
		}
	}
	
	private void doRun(){
		mActionSprites = ACTION_SPRITE_RUN;
		mActionSpriteIndex = 0;
		isLoop = true;
		startAction();
	}
	
	private void doAttack(){
		mActionSprites = ACTION_SPRITE_ATTACK;
		mActionSpriteIndex = 0;
		isLoop = false;
		startAction();
	}
	
	/// <summary>
	/// Cancelling first keeps a single repeating timer when actions switch mid-cycle. The first
	/// frame shows at once and the rest follow every 0.2 seconds.
	/// </summary>
	private void startAction(){
		CancelInvoke("spriteAnim");
		mActionSpriteIndex = 0;
		setSpriteName(mActionSprites[0]);
		InvokeRepeating("spriteAnim",mActionDuration, mActionDuration);
	}
	
	/// <summary>
	/// For Attack, frame 08 shows at 1.4 seconds. The next tick finds the index past the end and
	/// restarts Run instead of wrapping.
	/// </summary>
	private void spriteAnim(){
		mActionSpriteIndex++;
		if(mActionSpriteIndex > mActionSprites.Length - 1){
			if(isLoop){
				mActionSpriteIndex = 0;
			}else{
				doRun();
				return;
			}
			
		}
		setSpriteName(mActionSprites[mActionSpriteIndex]);
	}
	
	/// <summary>
	/// Only active sprites are changed; inactive ones keep their current frame name.
	/// </summary>
	private void setSpriteName(string name){
		foreach(UISprite sprite in sprites){
			if(Utils.IsActive(sprite.gameObject)){
				sprite.spriteName = name;
			}
		}
	}
}
