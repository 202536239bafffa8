/*
 * Fills a general's detail panel from one response: stats, star level, troop type, tactics and
 * intro texts. It also sets the text of a scene button found by name and picks an attack-type
 * sprite.
 */
using UnityEngine;
using com.think.messages;

public class GeneralsAttributeScript : MonoBehaviour {
	public UILabel[] generalsAttributeL1;
	public UILabel[] generalsAttributeL2;
	public UILabel[] generalsExplain;
	public UISprite[] spriteZhanFa;

	private bool hasOwnership;
	public bool HasOwnership {
		get{ return hasOwnership;}
		set{ hasOwnership = value;}
	}

	private UILabel opertionName;

	private int generalId;
	public int Id {
		get{ return generalId;}
		set{ generalId = value;}
	}

	/// <summary>
	/// Needs at least 5 labels in generalsAttributeL1, 3 in generalsAttributeL2 and
	/// generalsExplain, and 2 sprites in spriteZhanFa.
	/// </summary>
	public void UpdateAll (byte idx, GeneralResponse gp, bool _hasOwnership){
		hasOwnership = _hasOwnership;
		generalId = gp.General_id;
		generalsAttributeL1[0].text = "兵力:"+ gp.AdvProp.MaxHp;
		generalsAttributeL1[1].text = "武力:"+ gp.BaseProp.Power;
		generalsAttributeL1[2].text = "绝技:"+ gp.BaseProp.Skill;
		generalsAttributeL1[3].text = "智谋:"+ gp.BaseProp.Magic;
		generalsAttributeL1[4].text = gp.Name + " Lv:"+ gp.Level;
		
		generalsAttributeL2[0].text = "" + gp.Star_lvl;
		generalsAttributeL2[1].text = gp.Category;
		generalsAttributeL2[2].text = gp.TacticsName;
		generalsExplain[0].text = gp.Category_intro;
		generalsExplain[1].text = gp.Tactics_intro;
		generalsExplain[2].text = gp.General_intro;
		// The button is looked up by name across the scene; if it is not found, its text is left
		// as it was.
		GameObject btn = GameObject.Find("Button - Generals - Operation");
		if(btn != null){
			UILabel textBtn = btn.gameObject.GetComponentInChildren<UILabel>();
			textBtn.text = hasOwnership ? "招募" : "下野";
		}
		
		// Attack_type 0 hides the sprite. Types 1 and 6 share one sprite, and values above 6 keep
		// whatever sprite name was set before.
		Utils.SetActive(spriteZhanFa[1].gameObject, gp.Attack_type != 0);
		switch(gp.Attack_type){
		case 1:
		case 6:
			spriteZhanFa[1].spriteName = "window2_bg20_02";
			break;
		case 2:
			spriteZhanFa[1].spriteName = "window2_bg20_04";
			break;
		case 3:
			spriteZhanFa[1].spriteName = "window2_bg20_05";
			break;
		case 4:
			spriteZhanFa[1].spriteName = "window2_bg20_03";
			break;
		case 5:
			spriteZhanFa[1].spriteName = "window2_bg20_06";
			break;
		}
	}
}
