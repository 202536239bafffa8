/*
 * Fills a detail screen for the current banner and, when one exists, the next banner. Each side
 * shows the name in its trait colour, the flag, the icon sprite named by the icon number, and an
 * attribute list built by GetBannerAttribute. Without a next banner, the max-level panel replaces
 * the next-banner panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;

public class PlunderBannerVierew : SceneViewer {
	public UILabel labelBannerName;
	public UILabel labelBannerNameNext;
	public UILabel labelAttribute;
	public UILabel labelAttributeNext;
	public UILabel[] labelBanner;

	public UISprite spriteBannerCurrent;
	public UISprite spriteBannerNext;
	
	public GameObject objNextBanner;
	public GameObject objMaxBanner;
	private string key_line = "\n";
	private string key_Add = "+";
	/// <summary>
	/// A null current response leaves the current widgets as they were, but the next and max panels
	/// are still switched.
	/// </summary>
	public void SetBannerDetail(com.think.messages.BannerResponse currentResponse,com.think.messages.BannerResponse nextResponse){
		if (currentResponse != null) {
			labelBannerName.text = currentResponse.Banner_name;
			labelBannerName.color = Color_.GetTraitColor(currentResponse.Trait);
			labelBanner[0].text = currentResponse.Banner_flag;
			spriteBannerCurrent.spriteName = Convert.ToString(currentResponse.Banner_icon);
			if(currentResponse.AttributeMap!=null){
				labelAttribute.text = GetBannerAttribute(currentResponse.AttributeMap);
			}
		}
		
		if (nextResponse == null) {
			Utils.SetActive (objMaxBanner, true);
			Utils.SetActive (objNextBanner, false);
		} else {
			Utils.SetActive(objMaxBanner, false);
			Utils.SetActive (objNextBanner, true);
			labelBannerNameNext.text =nextResponse.Banner_name;
			labelBannerNameNext.color = Color_.GetTraitColor(nextResponse.Trait);
			labelBanner[1].text = nextResponse.Banner_flag;
			spriteBannerNext.spriteName = Convert.ToString(nextResponse.Banner_icon);
			if(nextResponse.AttributeMap!=null){
				labelAttributeNext.text = GetBannerAttribute(nextResponse.AttributeMap);
			}
		}
	}
	
	/// <summary>
	/// Writes one "name+value" line per entry and cuts the trailing newline. For example, {a:10,
	/// b:5} gives "NameA+10\nNameB+5". An empty map returns null.
	/// </summary>
	private string GetBannerAttribute(Dictionary<byte,int> attributeMap){
		if (attributeMap.Keys.Count > 0) {
			StringBuilder text = new StringBuilder();
			foreach(byte key in attributeMap.Keys){
				text.Append(GameCache.PropertiesNameMapping[key]);
				text.Append(key_Add);
				text.Append(attributeMap[key]);
				text.Append(key_line);
			}
			// Length minus one drops the last appended key_line, which is one character.
			int removeLast = text.Length - 1;
			return text.ToString().Substring(0,removeLast);
		}
		
		return null;
	}

}
