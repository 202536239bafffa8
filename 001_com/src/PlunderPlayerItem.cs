/*
 * Shows one combatant card: name, fight value, portrait, optional banner, button text and level.
 */
using UnityEngine;
using com.think.messages;
using System;

public class PlunderPlayerItem : MonoBehaviour {
	public bool isPlayer;
	public UISprite spriteIcon;
	public UILabel labelPlayerName;
	public UISprite spriteBanner;
	public UILabel labelBanner;
	public UILabel labelFight;
	public UILabel labelButtonName; 
	public UILabel labelLv;
	public UIButtonEventScript buttonFight;

	public int MapId{
		get;
		set;
	}
	
	private int user_id;

	public void SetViewInfo(string name, int fight, string icon, string bannerName, string bannerIcon, int _userId,string buttonName){
		labelPlayerName.text = name;
		labelFight.text = "" + fight;
		labelButtonName.text = buttonName;
		Utils.ChangeGeneralSpriteIcon(spriteIcon, Convert.ToString(icon));
		// The banner label and sprite are optional on the card and are skipped when not assigned.
		if(labelBanner!=null){
			labelBanner.text = bannerName;
		}
		if(spriteBanner!=null){
			spriteBanner.spriteName = bannerIcon;
		}

		user_id = _userId;
	}


	public int PlayerLv{
		set {
			if(labelLv!=null){
				// Sets the text "Lv" followed by the number, for example "Lv25". It does nothing
				// when the card has no level label.
				labelLv.text ="Lv"+ value;
			}
		}
	}

    internal void setFightCapacity(string p)
    {
        labelFight.text = p;
    }
}
