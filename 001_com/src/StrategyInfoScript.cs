/*
 * Shows one strategy card: name, icon, attribute lines, bonus text, level, upgrade marker and up
 * to two restraint icons. Assigning Response stores it, runs Init and sets a FunctionNotify id
 * from the strategy id. The card also handles a press that pages the parent list, a level-up
 * request paid from the player's technique, and opening a detail scene. IsDungeonList decides how
 * press and detail behave.
 */
using System;
using UnityEngine;

using messages = com.think.messages;
using player = com.think.data.cache.player;

public class StrategyInfoScript : MonoBehaviour{

    
    public UISprite spriteIcon;
    public UISprite spriteIconK1;
    public UISprite spriteIconK2;
    public UILabel labelNameK1;
    public UILabel labelNameK2;
    public UILabel labelName;
    public UILabel labelAttributeInfo;
    public UILabel labelLv;
    public UILabel labelSubjoin;

    public GameObject objUpLv;

    public byte PageIndex { get; set; }
    public bool IsOpen { get; set; }
    /// <summary>
    /// When true, presses page the list and detail opens the strategy view. When false, presses are
    /// ignored and detail opens the detail scene.
    /// </summary>
    public bool IsDungeonList = true;
    public StrategyListScript Viewer {get;set;}
    public StrategyViewScript MparntStrategy;
    private messages.PlayerStrategyResponse response;
    /// <summary>
    /// Panel y saved at press time, compared on release.
    /// </summary>
    private float cachedPanelY;

    public messages.PlayerStrategyResponse Response {
        get{return response;}
        set{
            response = value;
            Init();

			FunctionNotify fn = this.gameObject.GetComponent<FunctionNotify>();
			if(fn){
				// The notify id is a fixed base plus the strategy id; for example, strategy 3
				// gives 60216003.
				fn.FunctionId = 60216000 + response.Strategy_id;
			}
        }
    }
   
    private void OnPress(bool isPress){
        if(IsDungeonList){
            if(isPress){
                cachedPanelY = Viewer.panelDrag.transform.localPosition.y;
            }else if(!isPress){
                float y = Viewer.panelDrag.transform.localPosition.y;
                if(cachedPanelY < y){
                    Viewer.endDrag(PageIndex,true);            
                }else if(cachedPanelY > y){
                    Viewer.endDrag(PageIndex,false);            
                }
            } 
        }
        
    }

    private void Init() {
        this.labelName.text = response.Strategy_name;
        this.spriteIcon.spriteName = Convert.ToString (response.Icon);
		if (response.AttributeMap != null) {
			string str = string.Empty;

			// Each attribute becomes its own line: a sign-based prefix, the value, then the
			// property name for that key.
			foreach (byte k in response.AttributeMap.Keys) {
				string ns = str;
				str = ns + (response.AttributeMap [k] > 0 ? "我方+" : "敌方") + response.AttributeMap [k] + GameCache.PropertiesNameMapping [k] + "\n";
				
			}
			this.labelAttributeInfo.text = str;
		}
		
		// Bonus entries are joined after a fixed lead-in as name plus value, with a "+" added for
		// positive values. The counter j leaves out the comma after the last entry, so {a: 3, b:
		// -2} gives "a+3,b-2".
		if (response.SubjoinAttributeMap != null) {
			string str = "克制达成，";
			int j = 0;
			foreach (byte k in response.SubjoinAttributeMap.Keys) {
				
				string ns = str;
				str = ns + GameCache.PropertiesNameMapping[k] 
					+ (response.SubjoinAttributeMap [k] > 0 ? "+" : string.Empty) + response.SubjoinAttributeMap [k];
				if (j < response.SubjoinAttributeMap.Count - 1) {
					str += ",";
				}
				j++;
			}
			if (labelSubjoin) {
				this.labelSubjoin.text = str;
			}
		}
		
        // Both restraint slots are hidden first, so an entry shows only what the current response
        // provides.
        Utils.SetActive(spriteIconK1.gameObject, false);
        Utils.SetActive(spriteIconK2.gameObject, false);
        if (labelNameK1) {
            Utils.SetActive(labelNameK1.gameObject, false);
        }
        if (labelNameK2) {
            Utils.SetActive(labelNameK2.gameObject, false);
        }
        if(this.labelLv) {
            
            this.labelLv.text = response.Strategy_level+"级";
        }
        
        if(this.objUpLv) {
            Utils.SetActive(this.objUpLv, response.IsUpgrade);
        }
        
        if (response.RestrainList != null) {
            int j = 0;
            foreach (messages.StrategyRestrainResponse sr in response.RestrainList) {
                // Only the first two restraint entries are shown; any others are counted but
                // ignored.
                if (j == 0) {
                    Utils.SetActive(spriteIconK1.gameObject, true);
                    spriteIconK1.spriteName = Convert.ToString (sr.Icon);
                    if (labelNameK1) {
                    	Utils.SetActive(labelNameK1.gameObject, true);
                    	labelNameK1.text = sr.Strategy_group_name;
                    }
                    
                } else if (j == 1) {	
                    Utils.SetActive(spriteIconK2.gameObject, true);
                    spriteIconK2.spriteName = Convert.ToString (sr.Icon);
                    if (labelNameK2) {
                     	Utils.SetActive(labelNameK2.gameObject, true);
                    	labelNameK2.text = sr.Strategy_group_name;
                    }
                    
                }
                j++;
            }
        }
    }

       
    private void OnLevelUp() {
		// Does nothing when the technique property is missing. Otherwise it sends an upgrade
		// request with code 1 when the cost is within the player's technique, or shows a tip
		// through the parent strategy view.
		object obj = player.PlayerManager.instance.GetProperty (player.Property.technique);
		if (obj != null) {
			int num = Convert.ToInt32 (obj);// 玩家技巧			
			if (response.Consume <= num) {
				RequestFactory.SendPlayerStrategyRequest (1, response.Strategy_id, 0);
			} else {
				this.MparntStrategy.SceneManager.AddTips ("知识点不够，无法升级");
			}
		}
    }
    
    private void OnStrategyDetail () {
        if (response != null) {
            // In the dungeon list the strategy type is stored in a static field before the
            // strategy scene loads. Elsewhere the detail scene is loaded and given this response.
            if (IsDungeonList) {
                StrategyViewScript.StrategyType = response.Strategy_type;
                SceneManager.Instance.loadScene (60049);
            } else {
                StrategyDetailScript sds = SceneManager.Instance.loadScene<StrategyDetailScript> (60050);
                sds.Response = this.response;
            }
        }
    }
}
