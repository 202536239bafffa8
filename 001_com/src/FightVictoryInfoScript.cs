/*
 * Fills the victory panel from a fight response. InitView lists up to five rewards in a fixed
 * order: resources, then the named item, then the award list. It also sets the evaluation sprite
 * with its delayed fade-in and schedules the stars. InitStar reveals one star every 0.3 seconds
 * and, when done, activates the parent result item's button. OnShare sends a show-off request for
 * this fight.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache.player;

public class FightVictoryInfoScript : MonoBehaviour
{
	public UILabel []labelItem;
	public UILabel []labenItemName;
	public UISprite []spriteItem;
	public Transform []rewards;
	public Transform []mReward;
	public GameObject objStart;
	/// <summary>
	/// Index of the next star to show, advanced by InitStar and never reset here.
	/// </summary>
	int starIndex = 0;
	public GameObject[] starts;
	public FightResultItem MParnt;
	public GameEvent functionButton;
	public GameObject rootShare;
	UIAtlas atlas_icon;
	UIAtlas atlas_ui2;
	int maxStarNum;
	public UISprite spriteEvaluation;
	PlayerFightResponse response;
	public PlayerFightResponse Response{
		set{
			response = value;
			InitView ();
		}
	}
	/// <summary>
	/// Places a reward in slot index and returns the next free slot. From 5 on, nothing is written
	/// and index comes back unchanged, so extra rewards are dropped.
	/// </summary>
	int SetResporseInfo (byte iconType, int index, string resourse, string name, string icon, byte trait){
		if (index < 5) {
			rewards [index].parent = mReward [index];
			Utils.SetActive (rewards [index].gameObject, true);
			labelItem [index].text = resourse;
			labenItemName [index].text = name;
			if (trait != 0)
				labenItemName [index].color = Color_.GetTraitColor (trait);
			// iconType 1 draws from the icon atlas; any other value uses the UI atlas.
			if (iconType == 1) {
				spriteItem [index].atlas = atlas_icon;
			}else{
				spriteItem [index].atlas = atlas_ui2;
			}
			spriteItem [index].spriteName = icon;
			index++;
		}
		return index;
	}
	public void InitView(){
		if (null != response) {
			string userName = System.Convert.ToString (PlayerManager.instance.GetProperty (Property.userName));
			//跨服战判断是否退出
			if (response.AttackerName.Equals (userName) && !CrossServerWar6ViewScript.Exit)
			{
				Utils.SetActive(rootShare, true);
			}
			// Both atlases are read from the first and last reward sprites as set up in the scene,
			// so those sprites must carry the resource and item atlases before InitView runs.
			atlas_ui2 = spriteItem[0].atlas;
			atlas_icon = spriteItem[spriteItem.Length - 1].atlas;
			int index = 0;
			if (response.Money > 0) {
				// Each resource label uses the first two characters of its source name.
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Money), Param.SOURCE_NAME [0].Substring (0, 2), Param.SOURCE_ICON [0], 0);
			}
			if (response.Exploit > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Exploit), Param.SOURCE_NAME [2].Substring (0, 2), Param.SOURCE_ICON [2], 0);
			}
			
			if (response.Prestige > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Prestige), Param.SOURCE_NAME [3].Substring (0, 2), Param.SOURCE_ICON [3], 0);
			}
			if (response.Adam_war > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Adam_war), Param.SOURCE_NAME [7].Substring (0, 2), Param.SOURCE_ICON [7], 0);
			}
			if (response.Food > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Food), Param.SOURCE_NAME [6].Substring (0, 2), Param.SOURCE_ICON [6], 0);
			}
			if (response.Technique > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Technique), Param.SOURCE_NAME [5].Substring (0, 2), Param.SOURCE_ICON [5], 0);
			}
			if (response.Fragment > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Fragment), Param.SOURCE_NAME [8].Substring (0, 2), Param.SOURCE_ICON [8], 0);
			}
			if (response.Exp > 0) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.Exp), Param.SOURCE_NAME [9].Substring (0, 2), Param.SOURCE_ICON [9], 0);
			}
			if (response.General_soul > 0 && index < 5) {
				index = SetResporseInfo (0, index, System.Convert.ToString (response.General_soul), Param.SOURCE_NAME [10].Substring (0, 2), Param.SOURCE_ICON [10], 0);
			}
			if (response.ItemName != null && index < 5) {
				index = SetResporseInfo (1, index, null, response.ItemName, System.Convert.ToString (response.ItemImage), response.Trait);
			}
			if (response.__isset.listAward) {
				for (int i = 0, Count = response.ListAward.Count; i < Count; i++) {
					if (index < 5) {
						ResourceResponse bonus = response.ListAward [i];
						if (bonus.Type == 15) {//将星
							string []name = com.think.scene.generalStar.GeneralStarManager.instance.StarIcons();
							string []nmaeBG = com.think.scene.generalStar.GeneralStarManager.instance.StarIcons2();
							// Icon is 1-based into the star tables, so Icon 3 reads entry 2 of
							// both. A background entry of "0" means no extra layer is cloned above
							// the slot's sprite.
							int nmaeBGIndex = bonus.Icon - 1;
							if (!nmaeBG [nmaeBGIndex].Equals ("0")) {
								UISprite sprite = Utils.getInst ((spriteItem [index].transform.parent).gameObject, spriteItem [index].gameObject).GetComponent<UISprite> ();
								sprite.atlas = atlas_icon;
								sprite.spriteName = nmaeBG [nmaeBGIndex];
								sprite.transform.localPosition = new Vector3 (0, 0, -0.03f);
								sprite.transform.localScale = new Vector3 (28, 71, 1f);
								sprite.depth = spriteItem [index].depth + 1;
							}
							byte type = (byte)((bonus.Type == 0 || bonus.Type == 15) ? 1 : 0);
							// Star rewards always use the icon atlas. The count is shown only when
							// it is above 1.
							index = SetResporseInfo (type, index, bonus.Num > 1 ? System.Convert.ToString (bonus.Num) : null, bonus.Resource, name [nmaeBGIndex], bonus.Trait);
						} else {
							// Types 0 and 16 use the icon atlas, and the rest use the UI atlas.
							byte type = (byte)((bonus.Type == 0 || bonus.Type == 16) ? 1 : 0);
							index = SetResporseInfo (type, index, bonus.Num > 1 ? System.Convert.ToString (bonus.Num) : null, bonus.Resource, System.Convert.ToString (bonus.Icon), bonus.Trait);
						}
					}
				}
			}
			
			//星数初始化
			maxStarNum = 5 - response.Result_type;
			//评语图片(评语)
			spriteEvaluation.spriteName = System.Convert.ToString (10114 + response.Result_type);
			// E.g. 2 rewards and Result_type 1 give 4 stars. The first star shows at 0.6 seconds
			// and the last at 1.5, and the button appears at 1.8, when the evaluation also begins:
			// (2 + 4) * 0.3 = 1.8.
			float delayTime = (index + maxStarNum) * 0.3f;
			TweenAlpha tweenAlpha = spriteEvaluation.gameObject.GetComponent <TweenAlpha>();
			if (tweenAlpha != null) {
				tweenAlpha.delay = delayTime;
				tweenAlpha.Play(true);
			}
			TweenScale tweenScale = spriteEvaluation.gameObject.GetComponent <TweenScale>();
			if(tweenScale != null) {
				tweenScale.delay = delayTime;
				tweenScale.Play(true);
			}
			Invoke ("InitStar",index*0.3f);
		}
	}

	void InitStar(){
		// Re-invokes itself until maxStarNum stars are active, then hands over to the parent's
		// button. With 0 stars, the button appears on the first call.
		if (starIndex < maxStarNum) {
			Utils.SetActive (starts [starIndex], true);
			starIndex++;
			Invoke("InitStar", 0.3f);
		}else{
			MParnt.ActviteButton();
		}
	}
	
	void OnShare(){
		RequestFactory.sendToShowOffRequest ((byte)3, response.Id, response.Fight_share_name);
	}
}
