/*
 * Drives one node of a unique-skill page, showing a UniqueSkillResponse as background alpha,
 * arrow, check, icon and shadow markers, caption text and a cost label, all chosen by LightType.
 * Assigning Response runs Init. On the first assignment Init shows the state at once; on later
 * ones a dim node animates brighter before setInfomation runs. Taps react by LightType. Press and
 * release pairs that moved the page's panel are passed to the viewer's endDrag to finish a swipe.
 */
using UnityEngine;
using com.think.messages;
using System.Text;
using System;
using com.think.data.prefab;

public class UniqueSkillPoint : MonoBehaviour {
	
	
	public UniqueSkillPage Page { get; set; }
	
	public GameObject checkParent;
	
	public GameObject arrowParent;
	
	public GameObject info1Parent;
	
	public GameObject info2Parent;
	
	public GameObject iconParent;
	
	public GameObject shadowParent;
	
	public UILabel labelInfo1 ;
	public UILabel labelInfo2 ;
	public UILabel labelNeed;
	
	public UISprite spriteInfo;
	public UISprite spriteBackground;
	public UISprite spriteSketchIcon;
	
	private Vector3 cachedScale;
	private GameObject particleRoot;
	public bool isLast;
	private bool isSelection;
	/// <summary>
	/// Stays true until the first Response assignment has run Init, so only later assignments
	/// animate.
	/// </summary>
	private bool isInst = true;
	private bool actived = false;
	private string description;
	
	public bool isActived {
		get { return actived; }
		set { 
			actived = value; 
		}
	}
	
	/// <summary>
	/// Built on first read and then kept. With an attribute map, each entry becomes "+", its value
	/// and the mapped property name; for example, id 3 with value 10 gives "+10" followed by the
	/// name for id 3. Otherwise the strategy name is used, and the value stays null when neither is
	/// set.
	/// </summary>
	public string Description {
		get {
			if(description == null){
				if (response.__isset.attributeMap) {
					StringBuilder temp =new StringBuilder();
					foreach(byte id in response.AttributeMap.Keys){
						temp.Append("+");
						temp.Append(response.AttributeMap[id]);
						temp.Append(GameCache.PropertiesNameMapping[id]);
					}
					description = temp.ToString();
				} else if(response.__isset.strategyName) {
					description = response.StrategyName;
				}
			}
			return description;
			
		}
	}
	
	private UniqueSkillResponse response;
	public UniqueSkillResponse Response {
		get {
			return response;
		}
		set {
			response = value;
			Init();
			isInst = false;
		}
	}

	void Awake(){
		Hide();
	}
	
	
	
	private void Hide() {
		Utils.SetActive(checkParent,false);
		Utils.SetActive(arrowParent,false);
		Utils.SetActive(info1Parent,false);
		Utils.SetActive(info2Parent,false);
		Utils.SetActive(iconParent,false);
		// Nodes start dimmed at 0.39 alpha, except the last node, which is fully opaque.
		spriteBackground.alpha = isLast ? 1f : 0.39f;
		
		if(shadowParent != null) {
			Utils.SetActive(shadowParent,false);
		}
	}
	
	private void Init() {
		if(response.LightType==0) {
			spriteBackground.alpha = 0.39f;
			setInfomation();
		} else  {
			if(isInst) {
				spriteBackground.alpha = 1;
				setInfomation();
			} else {
				// A node already at alpha 1 skips the tweens. Otherwise it fades to 1 over 0.4s
				// and grows from 75% of its scale over 0.5s; for example, (100,100,1) starts at
				// (75,75,0.75). The scale tween calls setInfomation when it finishes.
				float alpha = spriteBackground.alpha;
				
				if(alpha != 1) {
					
					TweenAlpha tweenAlpha = spriteBackground.gameObject.AddComponent<TweenAlpha>();
					tweenAlpha.from = alpha;
					tweenAlpha.to = 1;
					tweenAlpha.duration = 0.4f;
					
					cachedScale = spriteBackground.transform.localScale;
					
					TweenScale tweenScale = spriteBackground.gameObject.AddComponent<TweenScale>();
					
					tweenScale.from = cachedScale * 0.75f;
					tweenScale.to = cachedScale;
					tweenScale.method = UITweener.Method.EaseOut;
					tweenScale.duration = 0.5f;
					
					tweenScale.eventReceiver = gameObject;
					tweenScale.callWhenFinished = "setInfomation";
					
					
				}else {
					if(response.LightType == 2) {
						
						// For LightType 2 a particle effect shows for two seconds. destroyParticle
						// then asks the page to check activation if this is the last, active node.
						createParticle();
						Invoke("destroyParticle",2f);
					}
					setInfomation();
				}
			}
		}
		

	}
	
	private void createParticle() {
		int resId = isLast ? 90003 : 90004;
		PrefabComponentManager.ComponentConfigItem componentConfigItem = PrefabComponentManager.instance.GetPrefabComponentConfig(resId);
		particleRoot = Instantiate(Resources.Load(componentConfigItem.Path)) as GameObject;
		particleRoot.transform.parent = transform;
		particleRoot.transform.localPosition = Vector3.zero;
		particleRoot.transform.localRotation = Quaternion.identity;
		particleRoot.transform.localScale = Vector3.one;
	}
	
	private void destroyParticle() {
		if(particleRoot != null) {
			Destroy(particleRoot);
		}
		if(isLast && actived)
			Page.checkActive();
	}
	
	private void setInfomation() {
		
		// Removes the tweens added by Init so that a later Init adds fresh components.
		TweenAlpha  tweenAlpha= spriteBackground.gameObject.GetComponent<TweenAlpha>();
		if(tweenAlpha)
			GameObject.DestroyImmediate(tweenAlpha);
		TweenScale tweenScale = spriteBackground.gameObject.GetComponent<TweenScale>();
		if(tweenScale)
			GameObject.DestroyImmediate(tweenScale);
						
		labelInfo2.text = Description;
		labelInfo1.text = Description;
		
		labelInfo1.transform.localScale = new Vector3(40,40,1);
		if (labelNeed != null) {
			if (response.LightType != 2) {
				Utils.SetActive(labelNeed.gameObject, true);
				labelNeed.text = "需要龙魂" + response.Consume_adam_war;
			} else {
				Utils.SetActive(labelNeed.gameObject, false);
				labelNeed.text = string.Empty;
			}
		}
		if (response.__isset.strategyName) {
			spriteInfo.spriteName = System.Convert.ToString(response.StrategyIcon);
			spriteSketchIcon.spriteName = System.Convert.ToString(response.StrategyIcon);
		} else {
			Utils.SetActive(spriteInfo.gameObject, false);
			Utils.SetActive(spriteSketchIcon.gameObject, false);
		}

		
		// LightType 2 shows the icon and shadow and marks the node active. Types 1 and 3 show the
		// arrow, and 3 also shows the check.
		Utils.SetActive(iconParent, response.LightType == 2);
		Utils.SetActive(arrowParent,response.LightType == 1 || response.LightType == 3);
		Utils.SetActive(checkParent,response.LightType == 3);
		
		if(shadowParent != null) {
			Utils.SetActive(shadowParent,response.LightType == 2);
		}
		
		isActived = response.LightType == 2;
		
		activeSketch();
	}
	
	private void activeSketch(){
		
		Utils.SetActive(info1Parent,isLast || response.LightType == 1 || response.LightType == 3);
		Utils.SetActive(info2Parent,false);
	}
	
	private void activeBubble(){
		
		Utils.SetActive(info1Parent,false);
		// Hides the sketch, moves the bubble to z = -1 and shows it; activeSketch restores the
		// sketch caption after one second.
		Vector3 temp = info2Parent.transform.localPosition;
		temp.z = -1;
		info2Parent.transform.localPosition = temp;
		Utils.SetActive(info2Parent,true);
		Invoke("activeSketch",1f);
	}
	
	
	void OnSelection() {
		isSelection = true;
		if(response == null) return;
		
		// The last node never shows a bubble, so a tap on a last node with LightType 2 does
		// nothing.
		if(response.LightType == 2 && !isLast) {
			
			activeBubble();
			
		} else if(response.LightType == 1) {
			
			SceneManager.Instance.AddTips("龙魂不足");
			Page.Viewer.OnViewTips();
			
		} else if(response.LightType == 3) {
			
			RequestFactory.SendUniqueSkillRequest(1,response.Skill_group_id);
		}
	}
	
	private float cachedPanelX;
	
	void OnPress(bool isPress) {
		if(Page != null && Page.Viewer != null) {
			if(isPress) {
				
				// Panel x is recorded on press and compared on release. A smaller x means the
				// panel moved left and endDrag gets true; a larger x gives false; an equal x does
				// nothing. A release that follows OnSelection skips this and resets the flag.
				cachedPanelX = Page.Viewer.panel.transform.localPosition.x;
				
			} else if(!isPress) {
				
				if(!isSelection) {
					var panleX = Page.Viewer.panel.transform.localPosition.x;
					if(cachedPanelX > panleX) {
						Page.Viewer.endDrag(Page.PageIndex,true);
					} else if (cachedPanelX < panleX){
						Page.Viewer.endDrag(Page.PageIndex,false);
					}
				}
				isSelection = false;
			}
		}
	}
}
