/*
 * Runs the culture (wash point) screen for one general. On start it registers for exploit, gold
 * and general updates, then selects culture type 1. OnActivateGeneral stores the general and sends
 * a type-0 culture request. UpdateView then applies the server's result to the attribute panel,
 * the cost labels and the button set. OnCulture sends type 1 to wash with the selected index, or
 * type 2 to save, also adding the stored changes to the cached base values. On cancel it only
 * clears the changes. _OnDestroy undoes all three registrations.
 */
using UnityEngine;
using System;
using com.think.io;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.manager;
using com.think.messages;
using com.think.data.prefab;

public class CultureViewScript : SceneViewer, IUpdater, PlayerPropertyUpdater {
	private const int Event_Cultrue = 30000;
	private const int Event_Cultrue_SAVE = 30001;
	private const int Event_Cultrue_CANCEL = 30002;
	
	public UICheckbox[] cultureType;//cultrueType = (byte)(index +1)下标从0开始，故加1
	public CultureGeneralAttributeUpdateScript clutrueAttribute;
	public GameObject[] function;
	public GameObject objAttributeTip;
	public UILabel[] labelCultureName;
	public UISprite[] spriteCultureBackground;
	
	private GeneralResponse currentGeneral;
	/// <summary>
	/// byte.MaxValue means no type has been chosen yet, so the first OnSelectionCultureType skips
	/// resetting an old background.
	/// </summary>
	private byte cultureIndex = byte.MaxValue;
	
	public UILabel labelExploit;
	public UILabel labelGold;

	/// <summary>
	/// In these templates, % is replaced by the resource name and * by the cost in setCulture.
	/// </summary>
	private string CultureTips1 = "[10df00]%*";
	private string CultureTips2 = "[ffb400]%*";
	private string CULTURE_NAME = "&";
	private string CULTURE_NEED = "%";
	private string CULTURE_TYPE = "*";
	/// <summary>
	/// Index 0 names the exploit resource and index 1 gold; setCulture reads only these two.
	/// </summary>
	private string[] CULTURE_OTHER = {"军功", "元宝",
									 "普通", "加强", "白金",
										"钻石", "至尊"};
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		hideNotify();
		PlayerManager.instance.Regist(Property.exploit, this, true);
		PlayerManager.instance.Regist(Property.gold, this, true);
		GeneralManager.instance.regist(this);
		OnSelectionCultureType(1);
	}
	
	//隐藏2,3,4栏提示
	private void hideNotify()
	{
		Utils.SetActive(cultureType[2].gameObject, false);
		Utils.SetActive(cultureType[3].gameObject, false);
		Utils.SetActive(cultureType[4].gameObject, false);
		ShowCur(false);
	}
	
	public void UpdateView(PlayerWashPointResponse resp)
	{
		clutrueAttribute.UpdateAttribute(resp);
		setCulture(resp.NeedExploit, resp.NeedGold1, resp.NeedGold3, resp.NeedGold5, resp.NeedGold6);
		
		// When IsSave is true, function[1] and function[2] are shown; otherwise only function[0]
		// is shown.
		ShowCur(!resp.IsSave);
	}
	
	private string replace(string templete, string CultureName, string CultureNType, int need)
	{
		string back = templete;
		back = back.Replace(CULTURE_NAME, CultureName);
		back = back.Replace(CULTURE_NEED, Convert.ToString(need));
		back = back.Replace(CULTURE_TYPE, CultureNType);
		
		return back;
	}
	
	//替换资质、间隔
	private void setCulture(int needExploit, int needGold1,
				int needGold3, int needGold5, int needGold6)
	{
		UILabel labelCrea = cultureType[0].GetComponentInChildren<UILabel>();
		// Slot 0 costs exploit and slots 1 to 4 cost gold. Slots 2 to 4 are hidden when their cost
		// is 0.
		labelCultureName[0].text = Utils.replace(CultureTips1,
							new string[]{CULTURE_NEED, CULTURE_TYPE}, 
							new string[]{CULTURE_OTHER[0], string.Empty + needExploit});
		
		UILabel labelQua = cultureType[1].GetComponentInChildren<UILabel>();
		labelCultureName[1].text = Utils.replace(CultureTips2,
							new string[]{CULTURE_NEED, CULTURE_TYPE}, 
							new string[]{CULTURE_OTHER[1], string.Empty + needGold1});
		
		Utils.SetActive(cultureType[2].gameObject, needGold3 != 0);
		labelCultureName[2].text = Utils.replace(CultureTips2,
							new string[]{CULTURE_NEED, CULTURE_TYPE}, 
							new string[]{CULTURE_OTHER[1], string.Empty + needGold3});
		
		Utils.SetActive(cultureType[3].gameObject, needGold5 != 0);
		labelCultureName[3].text = Utils.replace(CultureTips2,
							new string[]{CULTURE_NEED, CULTURE_TYPE}, 
							new string[]{CULTURE_OTHER[1], string.Empty + needGold5});
		
		Utils.SetActive(cultureType[4].gameObject, needGold6 != 0);
		labelCultureName[4].text = Utils.replace(CultureTips2,
							new string[]{CULTURE_NEED, CULTURE_TYPE}, 
							new string[]{CULTURE_OTHER[1], string.Empty + needGold6});
	}
	/// <summary>
	/// 洗点方式
	/// </summary>
	/// <param name="cultureType">Culture type.</param>
	/// <param name="generalId">General identifier.</param>
	/// <param name="washType">Wash type.</param>
	private void setCulture(byte cultureType, int generalId, byte washType)
	{
		RequestWrapper wrapper;
		// RequestFactory fills in wrapper through the out parameter, and the request is then
		// queued through QueueCache.
		RequestFactory.SendCulTure(out wrapper,cultureType, generalId, washType);
		QueueCache.instance.sendRequest(wrapper);
	}
	 
	public void OnActivateGeneral(GeneralResponse general)
	{
		currentGeneral = general;
		clutrueAttribute.Response = general;
		//触发星级
		setCulture((byte)0, general.General_id, (byte)0);
		
		Vector3 postion = objAttributeTip.gameObject.transform.localPosition;
		// Moves the tip 68 units down for each Specialty_type, starting from y 129. For example,
		// type 2 gives y -7.
		postion.y = 129 - general.Specialty_type * 68;
		objAttributeTip.gameObject.transform.localPosition = postion;
	}
	
	private void OnSelectionCultureType(int keyEvent)
	{
		if(cultureIndex < labelCultureName.Length)
		{
			SetBackground(cultureIndex, false);
		}
		
		// keyEvent is 1-based, so event 1 selects index 0. This index is later sent as washType.
		cultureIndex = (byte)(keyEvent -1);
		SetBackground(cultureIndex, true);
	}
	
	private void SetBackground(byte index, bool isNew)
	{
	}
	
	private void OnGeneralAttribute()
	{
		if(currentGeneral != null)
		{
			GeneralAttributeViewScript viewer = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
			if(viewer)
				viewer.Response = this.currentGeneral;
		}
	}
	

	
	private void OnCulture(int eventKey)
	{
		if(currentGeneral == null)
		{
			return;
		}
		
		switch(eventKey)
		{
		//开始洗,得到返回值
		case Event_Cultrue:
			setCulture((byte)1, currentGeneral.General_id, cultureIndex);
			break;
		case Event_Cultrue_SAVE:
			//确认洗点结果，发送重新获取武将属性请求
			setCulture((byte)2, currentGeneral.General_id, cultureIndex);
			// Adds the last wash changes to the cached base values locally, next to the save
			// request.
			currentGeneral.BaseProp.Power += clutrueAttribute.Attribute[0];
			currentGeneral.BaseProp.Skill += clutrueAttribute.Attribute[1];
			currentGeneral.BaseProp.Magic += clutrueAttribute.Attribute[2];
			
			ShowCur(true);
			break;
		case Event_Cultrue_CANCEL:
			clutrueAttribute.cleanAttribute();
			
			ShowCur(true);
			break;
		}
	}
	
	/// <summary>
	/// true shows only function[0]; false shows function[1] and function[2]. Save and cancel both
	/// return to the true state.
	/// </summary>
	private void ShowCur(bool flag)
	{
		Utils.SetActive(function[0], flag);
		Utils.SetActive(function[1], !flag);
		Utils.SetActive(function[2], !flag);
	}
	
	private void UpdateGeneral(GeneralItem general)
	{
		if(this.currentGeneral != null)
		{
			if(this.currentGeneral.General_id == general.Response.General_id)
			{
				this.currentGeneral = general.Response;
				
				clutrueAttribute.UpdateGeneralAttribute(currentGeneral);
			}
		}
	}
	
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist(Property.exploit, this); 
		PlayerManager.instance.Unregist(Property.gold, this);
		GeneralManager.instance.unregist(this);
		
		base._OnDestroy ();
	}

	public void UpdatePlayerProperty (Property p, object value)
	{
		if(p == Property.exploit)
		{
			labelExploit.text = Convert.ToString(value);
		}
		else if(p == Property.gold)
		{
			labelGold.text = Convert.ToString(value);
		}
	}

	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		// Only property updates for General items count, and only for the general currently shown.
		if(type == UpdateType.responseProperty
			&& item.GetUpdateItemType() == UpdateItemType.General)
		{
			GeneralItem general = item as GeneralItem;
			if(currentGeneral != null && general.Response.General_id == currentGeneral.General_id)
			{
				this.currentGeneral = general.Response;
				clutrueAttribute.UpdateGeneralAttribute(currentGeneral);
			}
		}
	}

	public void UpdateItemList (System.Collections.Generic.List<IUpdateItem> items)
	{
	}
	
	private void OnSelectionGeneral()
	{
		if(currentGeneral != null)
		{
			UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.MIJI_GENERAL);
			// Opens the general selection view as a child of this object, passing it this object
			// and the current general id.
			GameObject gameObj = Utils.getInst(gameObject, prefab);
			MJGeneralViewScript viewer = gameObj.GetComponent<MJGeneralViewScript>();
			if(viewer)
			{
				viewer.ParentViewer = this.gameObject;
				viewer.CurrentGeneralId = currentGeneral.General_id;
			}
		}
	}
}
