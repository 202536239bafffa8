/*
 * Drives the attribute panel of the culture screen. Setting Response shows a general's base power,
 * skill and magic and clears the change markers. It also keeps one general list item under
 * transGeneral, replacing it when the general id changes. UpdateAttribute takes a wash-point
 * result: it sets each slider to current over maximum, stores the three changes for the Attribute
 * getter, and shows them as signed, coloured text with arrow sprites. UpdateGeneralAttribute
 * refreshes only the base values and the list item.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.prefab;

public class CultureGeneralAttributeUpdateScript : MonoBehaviour {
	private GeneralResponse response;
	public UILabel[] attribute;
	public UILabel[] attribute_add;
	public UISprite[] attribute_sprite;
	public UISlider[] attribute_slider;
	public UILabel[] general_attribute;
	public TweenAlpha[] attribute_tip;
	
	public Transform transGeneral;//显示武将名字、基础属性
	
	/// <summary>
	/// Holds the power, skill and magic changes from the last UpdateAttribute; it stays null until
	/// the first call.
	/// </summary>
	private int[] attribute_data_add;
	
	private GeneralListItemViewScript selectionGeneral;
	
	private int l_powerPotential = -1;
	private int l_skillPotential = -1;
	private int l_magicPotential = -1;
	
	private void Awake()
	{
		cleanAttribute();
	}
	
	/// <summary>
	/// 获取武将属性增加值 power skill magic
	/// </summary>
	/// <value>The attribute.</value>
	public int[] Attribute{
		get{
			return attribute_data_add;
		}
	}
	
	public GeneralResponse Response {
		get {
			return response;
		}
		set {
			this.response = value;
			general_attribute[0].text = Convert.ToString(response.BaseProp.Power);
			general_attribute[1].text = Convert.ToString(response.BaseProp.Skill);
			general_attribute[2].text = Convert.ToString(response.BaseProp.Magic);
			
			//清除属性面板
			cleanAttribute();
			
			// Only a different general id discards the old item. The same general keeps its item
			// and just gets the new response below.
			if(selectionGeneral != null && selectionGeneral.Response.General_id != response.General_id)//判断是否是新武将
			{
				Utils.SetActive(selectionGeneral.gameObject,false);
				GameObject.Destroy(selectionGeneral.gameObject);
				selectionGeneral = null;
			}
			
			if(selectionGeneral == null)
			{
				// The prefab id is offset from GENERAL_LIST_ITEM_TRAIT1 by General_type.
				UnityEngine.Object tI = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
				GameObject obj_traitItem = Utils.getInst(transGeneral.gameObject, tI);
				selectionGeneral = obj_traitItem.GetComponent<GeneralListItemViewScript>();
				selectionGeneral.Response = response;
				selectionGeneral.IsActivateLv = true;
				// With its collider disabled, the displayed item no longer receives clicks.
				selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			
			selectionGeneral.Response = response;
		}
	}
	/// <summary>
	/// 更新英武将基本属性
	/// </summary>
	/// <param name="response">Response.</param>
	public void UpdateGeneralAttribute(GeneralResponse response)
	{
		general_attribute[0].text = Convert.ToString(response.BaseProp.Power);
		general_attribute[1].text = Convert.ToString(response.BaseProp.Skill);
		general_attribute[2].text = Convert.ToString(response.BaseProp.Magic);
		if(selectionGeneral != null)
		{
			selectionGeneral.Response = response;
		}
	}
	
	
	public void UpdateAttribute(PlayerWashPointResponse resp)
	{
		setAttributeSlider(resp);
		if(attribute_data_add == null)
		{
			attribute_data_add = new int[3];
		}
		attribute_data_add[0] = resp.ChangePower;
		attribute_data_add[1] = resp.ChangeSkill;
		attribute_data_add[2] = resp.ChangeMagic;
		
		// isShow is false only when all three changes are zero; in that case every change label is
		// blanked.
		bool isShow = !(resp.ChangePower == 0 &&  resp.ChangeSkill == 0 && resp.ChangeMagic == 0);
		// isMinus is recomputed for each stat. Zero counts as not minus, so while isShow is true a
		// zero change shows "+0" in green with its arrow hidden.
		bool isMinus = resp.ChangePower < 0;//显示正负,字体色和底色
		
		Color red = new Color(255,0,0,255);
		Color green = new Color(0,255,0,255);
		
		//power
		if(isShow)
		{
			attribute_add [0].text = (isMinus?string.Empty:"+") + resp.ChangePower;
			attribute_add [0].color = isMinus?red:green;
		}
		else
		{
			attribute_add [0].text = string.Empty; 
		}
		Utils.SetActive(attribute_sprite[0].gameObject, resp.ChangePower != 0 && isShow);
		attribute_sprite [0].spriteName = isMinus?"10040":"10041";
		
		
		isMinus = resp.ChangeSkill < 0;
		//skill
		Utils.SetActive(attribute_sprite[1].gameObject, resp.ChangeSkill != 0 && isShow);
		attribute_sprite [1].spriteName = isMinus?"10040":"10041";
		if(isShow)
		{
			attribute_add [1].text = (isMinus?string.Empty:"+") + resp.ChangeSkill;
			attribute_add [1].color = isMinus?red:green;
		}
		else
		{
			attribute_add [1].text = string.Empty; 
		}
		
		
		isMinus = resp.ChangeMagic < 0;
		//magic
		Utils.SetActive(attribute_sprite[2].gameObject, resp.ChangeMagic != 0 && isShow);
		attribute_sprite [2].spriteName = isMinus?"10040":"10041";
		if(isShow)
		{
			attribute_add [2].text = (isMinus?string.Empty:"+") + resp.ChangeMagic;
			attribute_add [2].color = isMinus?red:green;
		}
		else
		{
			attribute_add [2].text = string.Empty; 
		}
	}
	
	/// <summary>
	/// 设置武将属性值
	/// </summary>
	/// <param name="resp">Response.</param>
	private void setAttributeSlider(PlayerWashPointResponse resp)
	{
		// The float cast avoids integer division. For example, Power 50 with MaxPower 200 gives a
		// slider value of 0.25 and the text "50/200".
		attribute_slider [0].sliderValue = (float)resp.Power / resp.MaxPower;
		attribute_slider [1].sliderValue = (float)resp.Skill / resp.MaxSkill;
		attribute_slider [2].sliderValue = (float)resp.Magic / resp.MaxMagic;
		attribute [0].text = resp.Power + "/" + resp.MaxPower;
		attribute [1].text = resp.Skill + "/" + resp.MaxSkill;
		attribute [2].text = resp.Magic + "/" + resp.MaxMagic;
	}
	
	/// <summary>
	/// 清空数据
	/// </summary>
	public void cleanAttribute()
	{
		foreach(UILabel attributeSpark in attribute_add)
		{
			attributeSpark.text = String.Empty;
		}
		
		foreach(UISprite spriteArrow in attribute_sprite)
		{
			Utils.SetActive(spriteArrow.gameObject, false);
		}
	}
}
