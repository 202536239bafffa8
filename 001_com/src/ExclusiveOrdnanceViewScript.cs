/*
 * Runs the exclusive ordnance training scene. Server replies arrive through ExclusiveResponse and
 * SetOrdnanceBagResponse, which fill the labels, the exp slider, the attribute text and two
 * GeneralSoliderViewScript views, and show or hide four buttons. A type-0 reply records the
 * multiple and spawns up to eight fire objects under name-sorted anchors. A type-1 reply then
 * sends those fires one by one to transExp and animates the slider from the old exp fraction to
 * the one in TempOrdnanceResponse, after which SetOrdnance applies that response. OnOperation
 * sends requests, and after key event 2 lockKeyOperation blocks every key event until UnLockKey
 * runs.
 */
using UnityEngine;
using System;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.general;
using System.Text;
using com.think.data.rule;
using com.think.data.prefab;

public class ExclusiveOrdnanceViewScript : SceneViewer {
	
	public UILabel labelOrdnanceAttribute;
	public UILabel labelOrdnanceLAttribute;
	public UILabel labelTitle;
	public UILabel labelOrdnanceTip;
	public UILabel labelOrdnanceLvInfo;
	public UILabel labelAddExp;
	public UILabel labelGold;
	public UILabel labelOrdnanceLv;
	public UILabel labelPeiYangNum;
	public UILabel labelFanBeiNum;
	public UISlider sliderOrdnanceExp;
	
	public UIButtonEventScript buttonFanBei;
	public UIButtonEventScript buttonLingQu;
	public UIButtonEventScript buttonPaiYang;
	public UIButtonEventScript buttonActivity;
	
	public UISprite spriteOrdnanceIcon;
	
	public Transform transFires;
	public Transform transExp;
	public UISlider sliderExp;
	public TweenAlpha taOrdn;
	
	public GeneralSoliderViewScript soliderCurrent;
	public GeneralSoliderViewScript soliderNext;
	
	/// <summary>
	/// One slot per fire anchor. The slot index is also the index into fires, so transFires needs
	/// at least eight children.
	/// </summary>
	private GameObject[] fireList = new GameObject[8];
	private List<Transform> fires;
	private int fireCount = 0;
	private int maxFire;
	private bool lockKeyOperation;
	private int generalId;
	
	/// <summary>
	/// Slider increment added on each OrdnanceExpUpdate tick; it is computed when a type-1 reply
	/// arrives.
	/// </summary>
	private float ordnanceLvDifference = 0;
	/// <summary>
	/// Ticks left in the slider animation, counted down once per tick.
	/// </summary>
	private float ordnanceTime = 0;
	
	private OrdnanceBagResponse oResponse;
	/// <summary>
	/// Multiple from the previous type-0 reply, compared with the new one to decide whether the
	/// fires are built, extended or cleared.
	/// </summary>
	private int lastMultiple = 0;
	
	private ExclusiveOrdnanceTrainResponse response;
	/// <summary>
	/// Templates for Utils.replace: key1 (&amp;) and key2 (%) mark where values are inserted.
	/// </summary>
	private string tip_gold = "需要&元宝";
	private string tip_peiyang = "培养（&）";
	private string tip_exp = "+&(%倍)";
	private string tip_lv = "LV[ffffff]&[ff5000](%)";
	private string key1 = "&";
	private string key2 = "%";
	
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();		
		fires = new List<Transform>();
		int number = transFires.GetChildCount();
		for(int i=0; i<number; i++)
		{
			fires.Add(transFires.GetChild(i));
		}
		// string.Compare orders the names as text, so "fire10" sorts before "fire2". The position
		// in this list becomes the fire slot index.
		fires.Sort(SortByName);
		
	}
	public static int SortByName(Transform a, Transform b)
	{
		return string.Compare(a.name, b.name);
	}
	/// <summary>
	/// The level label gets the level plus "Exp / Upgrade_exp" (30 and 100 give "30 / 100"). The
	/// slider moves only if isUpdateSolider is set, and request code 11 is sent only if isSend is
	/// set; type-0 replies and SetOrdnance pass isSend false.
	/// </summary>
	public void SetOrdnanceBagResponse(OrdnanceBagResponse _oResponse, bool isUpdateSolider, bool isSend)
	{
		oResponse = _oResponse;
		string s = oResponse.Exp + " / " + oResponse.OrdnanceDetail.Upgrade_exp;
		labelOrdnanceLv.text = Utils.replace(tip_lv, new string[]{key1, key2}, new string[]{Convert.ToString(oResponse.OrdnanceDetail.Level), s});
		
		
		
		if(isUpdateSolider)
			sliderExp.sliderValue = oResponse.Exp / (float)oResponse.OrdnanceDetail.Upgrade_exp;
		
		labelOrdnanceLAttribute.text = oResponse.OrdnanceDetail.Description;				
		labelTitle.text = oResponse.OrdnanceDetail.Name;		
		spriteOrdnanceIcon.spriteName = Convert.ToString(oResponse.OrdnanceDetail.IconId);
		if(oResponse.OrdnanceDetail != null && oResponse.OrdnanceDetail.AttributeMap.Keys.Count>0)
		{		
			// Each attribute becomes one line "name[ffffff]+value[-]", where the NGUI tags color
			// the value; the trailing newline is removed after the loop.
			StringBuilder builder = new StringBuilder();
			foreach(byte key in oResponse.OrdnanceDetail.AttributeMap.Keys)
			{
				builder.Append(GameCache.PropertiesNameMapping[key]);
				builder.Append("[ffffff]");
				builder.Append("+");
				builder.Append(oResponse.OrdnanceDetail.AttributeMap[key]);
				builder.Append("[-]");
				builder.Append("\n");				
			}
			builder.Remove(builder.Length-1, 1);
			labelOrdnanceAttribute.text = builder.ToString();
		}
		
		
		
		
		if(oResponse.__isset.ordnanceDetail && oResponse.__isset.ordnanceDetail && oResponse.OrdnanceDetail.__isset.exclusive_general)
		{					
			// Both soldier views show the first general listed in Exclusive_general.
			GeneralResponse r = GeneralManager.instance.GetGeneralById(oResponse.OrdnanceDetail.Exclusive_general[0]);
			soliderNext.Response = r;
			soliderCurrent.Response = r;			
		}
		if(isSend)
		{
			RequestFactory.SendPlayerOrdnanceRequest(11, 0, oResponse.InstanceId,0,0, false, 2, oResponse.GeneralId);
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		labelOrdnanceTip.text = RuleManager.instance.generalOndnanceTip;
	}
	public OrdnanceBagResponse TempOrdnanceResponse{get;set;}
	
	/// <summary>
	/// Setter only. The effect and exclusive-general fields are applied for every type first; types
	/// 0, 1 and 14 then update the view in their own ways, and other types stop there.
	/// </summary>
	public ExclusiveOrdnanceTrainResponse ExclusiveResponse
	{
		set
		{
			ExclusiveOrdnanceTrainResponse e = value;
			
			if(e.__isset.effects)
				soliderCurrent.GeneralEffectType = e.Effects;
			if(e.__isset.next_effects)
				soliderNext.GeneralEffectType = e.Next_effects;
			if(e.__isset.next_effects_name)
				labelOrdnanceLvInfo.text = e.Next_effects_name;
			
			if(e.__isset.ordnanceDetail && e.__isset.ordnanceDetail && e.OrdnanceDetail.__isset.exclusive_general)
			{					
				GeneralResponse r = GeneralManager.instance.GetGeneralById(e.OrdnanceDetail.Exclusive_general[0]);
				soliderNext.Response = r;
				// Type 14 clears and sets soliderCurrent in its own branch below.
				if(e.Type != 14)
				{
					soliderCurrent.Response = r;
				}
			}
			if(e.Type == 0)
			{
				response = value;
				
				// With Multiple 0, only the PaiYang button is shown, enabled while Train_num is
				// non-zero. Otherwise FanBei and LingQu are shown, and FanBei is enabled and
				// highlighted only while Double_num is non-zero.
				if(response.Multiple == 0)
				{
					Utils.SetActive(buttonFanBei.gameObject, false);
					Utils.SetActive(buttonLingQu.gameObject, false);
					Utils.SetActive(buttonPaiYang.gameObject, true);
					Utils.SetActive(buttonActivity.gameObject, false);
					buttonPaiYang.setState(response.Train_num!=0);
					labelAddExp.text = string.Empty;
					
				}else{
					Utils.SetActive(buttonFanBei.gameObject, true);					
					Utils.SetActive(buttonLingQu.gameObject, true);
					if(response.Double_num == 0)
					{
						buttonFanBei.setState(false);
						// The highlight id is SceneId*1000+10010, so SceneId 3 gives 13010; OnBack
						// closes the same id.
						SceneManager.Instance.closeHightLight(SceneId*1000+10010);
					}else{
						buttonFanBei.setState(true);
						SceneManager.Instance.createHighLight(SceneId*1000+10010, buttonFanBei.transform);
					}
					Utils.SetActive(buttonPaiYang.gameObject, false);					
				}
				
				
								
				// Rising from 0, SetFire builds the full layout. When the multiple grows, each new
				// step n goes to slot n%8 with type n/8, so going from 3 to 10 creates slots 3–7
				// as type 0 and then replaces slots 0 and 1 with type 1. Falling to 0 deletes
				// every fire.
				if(lastMultiple == 0 && response.Multiple != 0)
				{
					SetFire(response.Multiple);
				}else if(lastMultiple != 0 && response.Multiple != 0){
					int num = response.Multiple - lastMultiple;
					for(int i=0; i<num; i++)
					{
						int n = lastMultiple+i;
						CreateFire(n/8, n%8);							
					}
				}else if(lastMultiple != 0 && response.Multiple == 0){
					for(int i=0; i<fireList.Length; i++)
					{
						DelFire(i);
					}
				}
				
				// The new detail is merged into oResponse, which is created if needed, and redrawn
				// without sending request 11.
				if(response.__isset.ordnanceDetail)
				{
					if(oResponse == null)
						oResponse = new OrdnanceBagResponse();
					oResponse.OrdnanceDetail = response.OrdnanceDetail;
					SetOrdnanceBagResponse(oResponse, true, false);
				}
				
				// Stored only here, after the comparison above that needs the old value.
				lastMultiple = response.Multiple;
				// For example, Exp 50 and Multiple 3 fill & and %; with Exp 0 the label is left
				// blank.
				labelAddExp.text = response.Exp>0 ? Utils.replace(tip_exp, new string[]{key1, key2}, new string[]{"" + response.Exp, "" + response.Multiple}) : string.Empty;
				labelGold.text = Utils.replace(tip_gold, key1, Convert.ToString(response.Gold));
				
				labelPeiYangNum.text = Utils.replace(tip_peiyang , key1, Convert.ToString(response.Train_num));
				if(response.Train_num == 0)
				{
					buttonPaiYang.setState(false);
				}
				
				// A type-0 reply ends the lock set by key event 2.
				UnLockKey();
			}
			else if(e.Type == 1)
			{
				// Resetting lastMultiple makes the next type-0 reply rebuild the fires from
				// scratch.
				lastMultiple = 0;
				maxFire = 0;
				
				// Every 0.3 s one fire flies to transExp; the first arrival starts the slider
				// ticks.
				InvokeRepeating("StartFireMove", 0, 0.3f);
				if(TempOrdnanceResponse != null)
				{
					// Multiple comes from the stored type-0 response, not from e. The slider must
					// cover the level gap plus the new fraction minus the old one: old level 3 at
					// 0.5 and new level 4 at 0.2 give 1 + 0.2 - 0.5 = 0.7. Ticks number 30 per
					// multiple, capped at 100, so Multiple 2 gives 60 steps of about 0.0117 each.
					int difLv = TempOrdnanceResponse.OrdnanceDetail.Level-oResponse.OrdnanceDetail.Level;

					float curr = TempOrdnanceResponse.Exp/(float)TempOrdnanceResponse.OrdnanceDetail.Upgrade_exp;

					float row = oResponse.Exp/(float)oResponse.OrdnanceDetail.Upgrade_exp;

					ordnanceTime = 0.3f*response.Multiple/0.01f;
					if(ordnanceTime>100)
					{
						ordnanceTime = 100;
					}
					ordnanceLvDifference = (difLv+curr-row)/ordnanceTime;
					fireCount = 0;
				}
			}else if(e.Type == 14)
			{
				// soliderCurrent is cleared first, so it stays empty when no exclusive general is
				// listed. The generalId kept here is the one key event 3 sends.
				if(e.__isset.ordnanceDetail)
				{
					soliderCurrent.Response = null;
					if(e.__isset.ordnanceDetail && e.OrdnanceDetail.__isset.exclusive_general)
					{
						generalId = e.OrdnanceDetail.Exclusive_general[0];
						GeneralResponse r =GeneralManager.instance.GetGeneralById(generalId);
						soliderCurrent.Response = r;
						soliderNext.Response = r;
																		
					}
					labelTitle.text = e.OrdnanceDetail.Name;
					if(e.OrdnanceDetail.AttributeMap != null && e.OrdnanceDetail.AttributeMap.Keys.Count>0)
					{		
						StringBuilder builder = new StringBuilder();
						foreach(byte key in e.OrdnanceDetail.AttributeMap.Keys)
						{
							builder.Append(GameCache.PropertiesNameMapping[key]);
							builder.Append("[ffffff]");
							builder.Append("+");
							builder.Append(e.OrdnanceDetail.AttributeMap[key]);
							builder.Append("[-]");
							builder.Append("\n");				
						}
						builder.Remove(builder.Length-1, 1);
						labelOrdnanceAttribute.text = builder.ToString();					
					}
				}
				
				
				labelOrdnanceLAttribute.text = e.OrdnanceDetail.Description;
				Utils.SetActive(buttonFanBei.gameObject, false);					
				Utils.SetActive(buttonLingQu.gameObject, false);
				Utils.SetActive(buttonPaiYang.gameObject, false);
				// Only the activity button stays visible in this mode.
				Utils.SetActive(buttonActivity.gameObject, true);
			}
		}
	}
	/// <summary>
	/// Each call tweens the lowest occupied slot's fire toward transExp over 1 s and empties that
	/// slot. Repeating stops once no slot holds a fire.
	/// </summary>
	void StartFireMove()
	{
		bool isCreateEffect = false;
		for(int i=0; i<fireList.Length; i++)
		{
			if(fireList[i] != null)
			{
			
				FrieAddComponent(fireList[i], "RemoveBState", transExp.localPosition, 1.0f);
				
				fireList[i] = null;
				
				maxFire ++;
				isCreateEffect = true;
				break;
			}
		}
		if(!isCreateEffect)
		{
			CancelInvoke("StartFireMove");
		}
	}
	/// <summary>
	/// Adds a new TweenPosition that starts at the object's current local position. When it
	/// finishes, it sends callWhenFinished to this object with the tween as the argument.
	/// </summary>
	void FrieAddComponent(GameObject o, string callWhenFinished, Vector3 to, float dunation)
	{
		Vector3 from = o.transform.localPosition;
		
		TweenPosition tp = o.AddComponent<TweenPosition>();
		tp.from = from;
		tp.to = to;
		tp.duration = dunation;
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = callWhenFinished;
		tp.Play(true);
	}
	/// <summary>
	/// fireCount acts as a flag, so only the first fire to arrive starts the 0.01 s slider ticks.
	/// </summary>
	void RemoveBState(TweenPosition tw)
	{
		DestroyImmediate(tw.gameObject);
		if(fireCount==0)
		{
			fireCount = 1;
			InvokeRepeating("OrdnanceExpUpdate", 0, 0.01f);
		}
		
	}
	/// <summary>
	/// Wrapping to 0 at 1 makes each level gained show as one full sweep of the slider. When
	/// ordnanceTime runs out, SetOrdnance finishes the animation.
	/// </summary>
	void OrdnanceExpUpdate()
	{
		sliderExp.sliderValue +=ordnanceLvDifference;
		if(sliderExp.sliderValue>=1)
		{
			sliderExp.sliderValue = 0;			
		}
		ordnanceTime--;
		if(ordnanceTime <= 0)
		{
			CancelInvoke("OrdnanceExpUpdate");
			SetOrdnance();			
		}
	}
	/// <summary>
	/// Restores the PaiYang button state, applies TempOrdnanceResponse, clears it and any remaining
	/// fires, and unlocks input after 1 s.
	/// </summary>
	void SetOrdnance()
	{
		labelAddExp.text = string.Empty;
		Utils.SetActive(buttonFanBei.gameObject, false);					
		Utils.SetActive(buttonLingQu.gameObject, false);
		Utils.SetActive(buttonPaiYang.gameObject, true);	
		
		if(TempOrdnanceResponse != null)
		{
			// isUpdateSolider is false, so the slider stays where the animation left it.
			SetOrdnanceBagResponse(TempOrdnanceResponse,false, false);
			TempOrdnanceResponse = null;
		} 
		fireCount = 0;
		
		for(int i=0; i<fireList.Length; i++)
		{
			DelFire(i);
		}
		Invoke("UnLockKey", 1);
	}
	/// <summary>
	/// eventReceiver is cleared before the reverse play, so the reverse run does not notify this
	/// object.
	/// </summary>
	void EndOrdnance(TweenAlpha tw)
	{
		tw.eventReceiver = null;
		tw.Play(false);
	}
	void EndExp(TweenAlpha tw)
	{
		tw.eventReceiver= null;
		tw.Play(false);
	}
	/// <summary>
	/// Fills slots from 0 with type 2 first, then type 1, then type 0, using a multiple capped at
	/// 24. Multiple 20 gives four type-2 and four type-1 fires; 12 gives four type-1 and four
	/// type-0; 5 gives five type-0. Above 8, all eight slots are filled.
	/// </summary>
	void SetFire(int multiple)
	{
		if(multiple>24)
			multiple = 24;
		int thirdLvNum = Mathf.Max(multiple - 16, 0);
		int secondLvNum = Mathf.Max(multiple>16? 8-thirdLvNum: multiple - 8, 0);
		int firstLvNum = multiple > 8 ? 8-secondLvNum-thirdLvNum : multiple;
		
		int index = 0;
		for(int i=0; i<thirdLvNum; i++)
		{
			CreateFire(2, index++);			
		}
		for(int i=0; i<secondLvNum; i++)
		{
			CreateFire(1, index++);			
		}
		for(int i=0; i<firstLvNum; i++)
		{
			CreateFire(0, index++);			
		}
	}
	/// <summary>
	/// Replaces whatever the slot held. type is added to Param.WEIPAI_FIRE_1 to pick the prefab,
	/// and fires[index] is the anchor.
	/// </summary>
	void CreateFire(int type, int index)
	{
		DelFire(index);
		
		fireList[index] = Utils.getInst(transFires.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_FIRE_1+type), fires[index]);
	}
	void DelFire(int index)
	{
		if(fireList[index] != null)
		{			
			DestroyImmediate(fireList[index]);
			fireList[index] = null;
		}
	}
	/// <summary>
	/// Key 1 sends code 13 and key 2 sends code 12 for the current bag entry. Key 2 also plays
	/// taOrdn and locks input, and a 4 s timer unlocks it if no type-0 reply does. Key 3 sends code
	/// 10 with generalId from the last type-14 reply.
	/// </summary>
	void OnOperation(int keyEvent)
	{
		if(!lockKeyOperation)
		{
			if(keyEvent == 1)
			{
				RequestFactory.SendPlayerOrdnanceRequest(13, 0, oResponse.OrdnanceDetail.InstanceId, 0,0, false, 2, oResponse.GeneralId);
			}else if(keyEvent == 2){
				lockKeyOperation = true;
				RequestFactory.SendPlayerOrdnanceRequest(12, 0, oResponse.OrdnanceDetail.InstanceId, 0,0, false, 2, oResponse.GeneralId);
				taOrdn.eventReceiver = gameObject;
				taOrdn.Play(true);
				Invoke("UnLockKey", 4.0f);
				
			}else if(keyEvent == 3)
			{				
				RequestFactory.SendPlayerOrdnanceRequest(10, 0, 0, 0,0, false, 0, generalId);
			
			}
		}		
	}
	void UnLockKey()
	{
		lockKeyOperation = false;
	}
	/// <summary>
	/// Closes the FanBei highlight created in ExclusiveResponse before leaving.
	/// </summary>
	public override void OnBack ()
	{
		SceneManager.Instance.closeHightLight(SceneId*1000+10010);
		base.OnBack ();		
	}
}
