/*
 * Shows one general in a list cell: name, level, icon, stars, specialty text and a flag sprite. It
 * can also act as a bag placeholder. Assigning Response runs Init, which reads the current flag
 * fields, so IsBag must be set before Response. Other setters such as ShowSpecialty,
 * IsActivateName and IsActivateLv redraw their own parts afterwards. The item also reacts to drags
 * and drops from other items, package items and star items. While it is enabled it stays
 * registered with RobotScript for talk bubbles.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.prefab;
using robot;

public class GeneralListItemViewScript : DraggableItem, IDroppable, IRobotUpdater {
	
	public UILabel labelName;
	public UILabel labelLv;
	public UISprite spriteIcon;
	public UISprite spriteFlag;
	/// <summary>
	/// The star sprites share one parent, whose x position Init sets from the star count.
	/// </summary>
	public UISprite[] spriteGeneralStar;
	public UISlicedSprite spriteBackground;
	public UISprite spriteNameBackground;
	public UILabel labelSpecialty;

	public UILabel LabelSpecialty{
		get{ return labelSpecialty;}
		set{ labelSpecialty = value;}
	}
	
	private bool isActivateGeneralRoot = true;
	private bool isActivateName = true;
	private bool isActivateSpecialty = true; 
	/// <summary>
	/// Only read by Init and OnActivate, so changing it later does not redraw the item until
	/// Response is assigned again.
	/// </summary>
	private bool isBag;
	private bool isInBuZhenScene;
	private GeneralResponse response;
	private bool isActivateLv;
	private string iconName;
	private bool showSpecialty;
	/// <summary>
	/// Indexed by SetFlag, so valid indexes are 0 to 5. Indexes 0 and 1 give the same sprite.
	/// </summary>
	private string[] XS_SPRITE_NAME = {"10162","10162","10163","10164","10165","10166"};

	public GeneralsListScript generalList{
		get;set;
	}

	public bool IsBag {
		set { isBag = value;}
	}

	public bool IsInBuZhenScene{
		set{
			isInBuZhenScene = value;
			changeFlagSprite();
		}
	}
	
	public GameObject EventReceiver {
		get;
		set;
	}
	
	public string FunctionName {
		get;
		set;
	}

	public bool IsActivateLv {
		set {
			isActivateLv = value;
			// The label is shown only when a response exists. Setting the flag before Response
			// only stores it, and Init uses it later.
			Utils.SetActive(labelLv.gameObject, isActivateLv && response != null);
			if(isActivateLv && response != null){
				labelLv.text = "Lv" + response.Level;
			}
		}
	}

	public bool IsActivateGeneralRoot {
		set{ 
			isActivateGeneralRoot = value;
			if(!isActivateGeneralRoot){
				// Turning this off unregisters at once. OnEnable checks the field again before it
				// registers.
				RobotScript.instance.unregist(this);
			}
		}
	}

	public bool IsActivateName {
		set {
			isActivateName = value;
			bool flag = isActivateName && response != null;
			Utils.SetActive(labelName.gameObject, flag);
			Utils.SetActive(spriteNameBackground.gameObject, flag);
			if(isActivateName && response != null){
				labelName.text = response.Name;
				labelName.color = Color_.GetTraitColor(response.General_type);
			}
		}
	}

	public bool IsActivateSpecialty{
		set{ 
			isActivateSpecialty = value;
			if(!isActivateSpecialty){
				// False hides the specialty block, but true does not show it again. Init or
				// ShowSpecialty decide that.
				Utils.SetActive(labelSpecialty.transform.parent.gameObject, false);
			}
		}
	}

	public string Name {
		get { return labelName.text;}
		set { labelName.text = value;}
	}
	
	public string IconName {
		set{ 
			// The previous icon is released only when the name changes, so assigning the same name
			// again keeps its reference.
			if(iconName != null && !iconName.Equals(value)) Utils.DelGeneralSpriteIcon(iconName);
			iconName = value;
			Utils.ChangeGeneralSpriteIcon(spriteIcon, iconName);
		}
	}

	public GeneralResponse Response {
		get { return response;}
		set {	
			response = value;
			Init();
		}
	}

	public bool ShowSpecialty{
		set{ 
			showSpecialty = value;
			// Specialty text and flag are alternatives. The text shows when specialty is off or
			// Cell is outside 0 to 8, and the flag shows only for Cell 0 to 8 with specialty on.
			bool flag = response.Cell >= 0 && response.Cell < 9;
			if(!showSpecialty || !flag){
				if(response != null && response.Specialty.Length > 0 && labelSpecialty != null){
					Utils.SetActive(labelSpecialty.transform.parent.gameObject, 
					                1 == 1 && isActivateSpecialty);					
				}
			} else if(labelSpecialty != null){
				Utils.SetActive(labelSpecialty.transform.parent.gameObject, false);
			}
			if( flag && spriteFlag != null){
				Utils.SetActive(spriteFlag.gameObject, showSpecialty);
			}
		}
	}
	
	void Init(){
		if(response != null){
			Name = response.Name;
			Utils.SetActive(labelName.gameObject, isActivateName);
			labelName.color = Color_.GetTraitColor(response.General_type);
			IconName = Convert.ToString(response.Icon);
			print ("response=" + response); 
			// Cell 255 gives "GeneralListItem-a"; Cell 3 gives "GeneralListItem-3".
			gameObject.name = "GeneralListItem-" + (response.Cell == 255 ? "a" : "" + response.Cell);
			if(isActivateLv && labelLv != null){
				labelLv.text = "Lv" + response.Level;
			}
			bool flag = response.Cell >= 0 && response.Cell < 9;
			if(spriteFlag != null){
				changeFlagSprite();
				Utils.SetActive(spriteFlag.gameObject, flag && showSpecialty);
			}
			if(labelSpecialty != null){
				if(response.Specialty.Length > 0){
					// Shown only when the flag is not taking its place, matching the rule in
					// ShowSpecialty.
					Utils.SetActive(labelSpecialty.transform.parent.gameObject, 
					             !showSpecialty || !flag);
					labelSpecialty.text = response.Specialty;
				} else {
					Utils.SetActive(labelSpecialty.transform.parent.gameObject, false);
				}
			}
			if(spriteGeneralStar != null){
				for(int i = 0, length = spriteGeneralStar.Length; i < length; i++){
					// Sprite i is shown for i < Star_lvl; a Star_lvl of 0 hides all of them.
					Utils.SetActive(spriteGeneralStar[i].gameObject, i < response.Star_lvl);
				}
				if(response.Star_lvl > 0){
					Vector3 v = spriteGeneralStar[0].transform.parent.localPosition;
					// Integer math centres the row: Star_lvl 1 gives x = 45, 2 gives 45 - 14 = 31,
					// and 3 gives 45 - 28 = 17.
					v.x = 45 - (response.Star_lvl - 1) * 28 / 2;	
					spriteGeneralStar[0].transform.parent.localPosition = v;				
				}
			}
		}
		((Transform)gameObject.transform.Find("GeneralStar")).gameObject.SetActive(true);
		// The bag case overrides what came before it: a fixed icon and label text, level and flag
		// hidden, the stars child turned off, and its own object name.
		if(isBag){
			IconName = "11601";
			if(spriteFlag != null){
				Utils.SetActive(spriteFlag.gameObject, false);
			}
			Utils.SetActive(labelName.gameObject, true);
			labelName.text = "未穿戴";
			Utils.SetActive(labelLv.gameObject, false);
			gameObject.name = "GeneralListItem-zzz";
			((Transform)gameObject.transform.Find("GeneralStar")).gameObject.SetActive(false);
		}
	}
	
	void changeFlagSprite(){
		bool b = response.Cell >= 0 && response.Cell < 9;
		// When isInBuZhenScene is set, the flag follows showSpecialty. Otherwise it is always
		// shown with sprite "10015" for Cell 0 to 8.
		if(isInBuZhenScene){
			Utils.SetActive(spriteFlag.gameObject, showSpecialty && b);
		} else {
			if(b){
				Utils.SetActive(spriteFlag.gameObject, true);
				spriteFlag.spriteName = "10015";
			} else {
				Utils.SetActive(spriteFlag.gameObject, false);
			}
		}
	}

	public void SetFlag(int flagIndex){
		// Visibility follows showSpecialty for any cell, but the sprite is changed only for Cell 0
		// to 8.
		Utils.SetActive(spriteFlag.gameObject, showSpecialty);
		if(response.Cell >= 0 && response.Cell < 9){
			spriteFlag.spriteName = XS_SPRITE_NAME[flagIndex];
			spriteFlag.MakePixelPerfect();
		}
	}
	
	
	void OnActivate(bool isCheck){
		// Only a checked state is forwarded. Bag items send FunctionName without an argument and
		// reset GameCache.upgradeGeneralId to 0.
		if(isCheck && EventReceiver != null){
			if(!isBag){
				GameCache.upgradeGeneralId = response.General_id;
				EventReceiver.SendMessage(FunctionName, Response,SendMessageOptions.DontRequireReceiver);
			} else {						
				GameCache.upgradeGeneralId = 0;			
				EventReceiver.SendMessage(FunctionName,SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	private string getIconPath(string name){
		return "Look/" + name;
	}	
	
	protected override void Drop() {
		Collider col = UICamera.lastHit.collider;
		GeneralListItemViewScript gLI = col == null? null : col.GetComponent<GeneralListItemViewScript>();
		MatrixItemViewScript mIVS = col == null? null : col.GetComponent<MatrixItemViewScript>();
		if (gLI	== null && mIVS == null ||
		    gLI != null && gLI.name.Equals(col.name) || 
		    mIVS != null && mIVS.name.Equals(col.name)) {
			Back();
		} 		
		// The item is put back under the list's grid and the grid is repositioned whether or not
		// Back ran.
		if(generalList != null){
			gameObject.transform.parent = generalList.grid.transform;
			generalList.grid.Reposition();
		}
	}
	
	public void OnDrop(GameObject go){
		GeneralListItemViewScript gLI = go.GetComponent<GeneralListItemViewScript>();
		if(gLI != null){
			// When no receiver was given, the list's ParentViewer gets the ReplaceGeneral message.
			// The array holds the dragged item first and this item second.
			if(EventReceiver == null && generalList != null){
				EventReceiver = generalList.ParentViewer.gameObject;
			}
			if(EventReceiver != null){
				EventReceiver.SendMessage("ReplaceGeneral",new GeneralListItemViewScript[2]{gLI, this}, SendMessageOptions.DontRequireReceiver);
			}
			if(generalList != null) generalList.grid.Reposition();
		} else {
			PackageItemDataViewScript pIDV = go.GetComponent<PackageItemDataViewScript>();
			if(pIDV != null){
				// This item is checked only if wear succeeds, but the dragged package item is sent
				// back in either case.
				if(pIDV.CellViewer.wear(pIDV.Response, response)){
					GetComponent<UICheckbox>().isChecked = true;
				}
				if(pIDV != null){
					DraggableItem dI = pIDV.GetComponent<DraggableItem>();
					if(dI != null){
						dI.Back();
					}
				}
			} else {
				GeneralStarItem gSI = go.GetComponent<GeneralStarItem>();
				if(gSI != null){
					// Dropping a star item checks this item, sends the star bag request for that
					// star and general, and returns the star item to its place.
					GetComponent<UICheckbox>().isChecked = true;
					RequestFactory
						.SendPlayerStarBagRequest(1, gSI.Response.Star_id, gSI.Response.Star_id, 
	            		     gSI.Response.General_id,0,0,0, false, false, 0);
					gSI.GetComponent<DraggableItem>().Back();
				}
			}
		}
	}

	void OnEnable(){
		// The icon is applied again on enable and released on disable, so the icon reference is
		// held only while the item is active.
		Utils.ChangeGeneralSpriteIcon(spriteIcon, iconName);
		if(isActivateGeneralRoot){
			RobotScript.instance.regist(this, true);
		}
	}

	void OnDisable(){
		Utils.DelGeneralSpriteIcon(iconName);
		RobotScript.instance.unregist(this);
	}

	public int getRobotGeneralId() {
		// Returns 0 when no response has been assigned.
		if(response == null) return 0;
		return response.General_id;
	}

	public void UpdateGeneral(RobotOperationType type, int generalId) {
		// Each call creates a new talk prefab under this item and fills it with the robot's text
		// for that event and general.
		GameObject tTalk = Utils.getInst(gameObject, 
		                                 PrefabComponentManager.instance
		                                 .GetPrefabComponent(Param.GENERAL_TALK));
		GeneralTalk talk = tTalk.GetComponent<GeneralTalk>();
		if(talk){
			talk.TalkInfo = RobotScript.instance.GeneralTalkByEvent(type, generalId);
		}
	}
	
	void OnDestroy() {
	}
}
