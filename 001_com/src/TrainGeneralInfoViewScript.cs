/*
 * Shows the trained general's name, level, experience and icon, and hides them while Response is
 * null. It registers with GeneralManager in Start and unregisters in OnDisable. UpdateItem
 * replaces Response when an update for the same general arrives, which redraws everything through
 * Init.
 */
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.messages;

public class TrainGeneralInfoViewScript : MonoBehaviour,IUpdater,IGeneralUpdater {
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelRate;
	public UISprite spriteIcon;
	public UISlider slider;
	
	
	private GeneralResponse response;
	public GeneralResponse Response{
		get{
			return response;
		}
		set{
			response = value;
			Init();
		}
	}
	
	// Use this for initialization
	void Awake () {
		hideNotify();
	}
	
	void Start () {
		GeneralManager.instance.regist(this);
	}
	void OnDisable () {
		GeneralManager.instance.unregist(this);
	}
	
	private void Init(){
		if(response != null){
			showNotify();
			labelName.text = response.Name;
			labelLevel.text = "(" + response.Level + "级)";
			// The cast to float comes before the division, so 30 of 120 gives 0.25 for the slider
			// instead of integer 0.
			float rate = (float)response.Exp / response.UpgradeNeedExp;
			labelRate.text = string.Format("{0}/{1}", response.Exp, response.UpgradeNeedExp);
			slider.sliderValue = rate;
			// 更换图标
			Utils.ChangeGeneralSpriteIcon(spriteIcon, System.Convert.ToString(response.Icon));
		}else{
			hideNotify();
		}
	}
	
	private void showNotify(){
		Utils.SetActive(this.labelName.gameObject, true);
		Utils.SetActive(this.labelLevel.gameObject, true);
		Utils.SetActive(this.labelRate.gameObject, true);
		Utils.SetActive(this.spriteIcon.gameObject, true);
		Utils.SetActive(this.slider.gameObject, true);
	}
	private void hideNotify(){
		Utils.SetActive(this.labelName.gameObject, false);
		Utils.SetActive(this.labelLevel.gameObject, false);
		Utils.SetActive(this.labelRate.gameObject, false);
		Utils.SetActive(this.spriteIcon.gameObject, false);
		Utils.SetActive(this.slider.gameObject, false);
	}
	
	
	public void UpdateItem (IUpdateItem item, UpdateType type) {
		// Only UPDATE events for general items are considered, and only while a general is already
		// shown.
		if(response != null && 
			type == UpdateType.UPDATE 
			&& item.GetUpdateItemType() == UpdateItemType.GENERAL
			){
			GeneralItem itemX = item as GeneralItem;
			// Matching on General_id keeps updates for other generals from replacing this one.
			if(response.General_id == itemX.Response.General_id){
				Response = itemX.Response;
			}
		}
	}
	public void UpdateItemList(System.Collections.Generic.List<IUpdateItem> items){}
}
