/*
 * Fills the enemy card from a NewPlunderPlayerResponse with name, fighting power, level and
 * portrait. The banner icon and banner label are shown only when Banner_icon is non-zero.
 */
using UnityEngine;
using System;
using com.think.messages;

public class PlunderPlayerInfomation : MonoBehaviour {
	public UILabel labelName;
	public UILabel labelForce;
	public UILabel labelLevel;
	public UISprite spriteIcon;
	public UISprite spriteBanner;
	public UILabel labelBannerName;

	public NewPlunderPlayerResponse Response{
		set{
			NewPlunderPlayerResponse response = value;
			labelName.text = response.Name;
			labelForce.text = Convert.ToString(response.Fighting);
			// [FFFFFF] is an NGUI color tag, so the level number after "LV" is drawn in white.
			labelLevel.text = "LV[FFFFFF]" + response.Level;
			Utils.ChangeGeneralSpriteIcon (spriteIcon, Convert.ToString (response.Image));
			if (response.Banner_icon == 0) {
				Utils.SetActive (spriteBanner.gameObject, false);
				Utils.SetActive(labelBannerName.gameObject, false);
			} else {
				Utils.SetActive (spriteBanner.gameObject, true);
				Utils.SetActive(labelBannerName.gameObject, true);
				spriteBanner.spriteName = Convert.ToString (response.Banner_icon);
				// The banner label shows the first character of the player's Name, not a banner
				// name. An empty Name would make Substring throw.
				labelBannerName.text = response.Name.Substring(0,1);
			}
		}
	}
}
