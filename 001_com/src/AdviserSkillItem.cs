/*
 * One skill slot. Setting Response sets the icon sprite from the numeric Icon, fills and shows
 * only the labels that are assigned, and enables the collider so the slot can be clicked.
 * OnInfomation opens scene 60222 and passes it the same response.
 */
using System;
using UnityEngine;
using com.think.messages;

public class AdviserSkillItem : MonoBehaviour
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
		Utils.SetActive(spriteIcon.gameObject, true);
		if(labelName){
			labelName.text = response.Name;
			Utils.SetActive(labelName.gameObject, true);
		}
		if(labelDesc){
			labelDesc.text = response.Description;
			Utils.SetActive(labelDesc.gameObject, true);
		}
		if(collider != null)
		{
			collider.enabled = true;
		}
	}
	
	private void OnInfomation()
	{
		AdviserSkillInfomationView scene = SceneManager.Instance.loadScene<AdviserSkillInfomationView>(60222);
		scene.Response = response;
	}
}
