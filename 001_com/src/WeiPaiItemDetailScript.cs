/*
 * Info panel: setting Response fills in the name, level, trait color, description, icon, exp
 * slider and one line per attribute.
 */
using UnityEngine;
using System;
using System.Text;
using com.think.messages;

public class WeiPaiItemDetailScript : SceneViewer {
	
	public UILabel labelName;
	public UILabel labelLv;
	public UILabel labelDetail;
	public UILabel labelA1;
	public UILabel labelExp;
	public UISprite spriteIcon;
	public UISlider slider;

	private OrdnanceBagResponse response;
	
	
	
	
	public OrdnanceBagResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			Init();
		}		
	}
	void Init ()
	{
		labelName.text = response.OrdnanceDetail.Name;
		labelLv.text = "Lv."+response.OrdnanceDetail.Level;
		labelName.color = Color_.GetTraitColor(response.OrdnanceDetail.Trait);
		labelDetail.text = response.OrdnanceDetail.Description;
		spriteIcon.spriteName = Convert.ToString(response.OrdnanceDetail.IconId);
		// The slider is shown only when Upgrade_exp is positive, which also keeps the division
		// from using zero. Otherwise the slider and exp label keep their earlier state.
		if(response.OrdnanceDetail.Upgrade_exp > 0)
		{
			Utils.SetActive(slider.gameObject, true);
			labelExp.text = response.Exp + " / " + response.OrdnanceDetail.Upgrade_exp;
			slider.sliderValue = response.Exp/(float)response.OrdnanceDetail.Upgrade_exp;	
		}
		
		
		if(response.OrdnanceDetail != null && response.OrdnanceDetail.AttributeMap.Keys.Count>0)
		{		
			// Lines read "name+value" without color tags, and the last newline is removed.
			StringBuilder builder = new StringBuilder();
			foreach(byte key in response.OrdnanceDetail.AttributeMap.Keys)
			{
				builder.Append(GameCache.PropertiesNameMapping[key]);
				builder.Append("+");
				builder.Append(response.OrdnanceDetail.AttributeMap[key]);
				builder.Append("\n");
				
			}
			builder.Remove(builder.Length-1, 1);
			labelA1.text = builder.ToString();
		}
		
	}
}
