/*
 * A popup with one skill's details. Setting Response fills the icon, using the numeric Icon as the
 * sprite name, and the name and description labels.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data;

public class AdviserSkillInfomationView : SceneViewer
{
	public UISprite spriteIcon;
	public UILabel labelName;
	public UILabel labelDesc;
	
	private ArmyAdviserSkillResponse response;
	
		
	public ArmyAdviserSkillResponse Response{
		set{
			response = value;
			Init();
		}
	}
	
	private void Init()
	{
		spriteIcon.spriteName = Convert.ToString(response.Icon);
		labelName.text = response.Name;
		labelDesc.text = response.Description;
	}
}
