/*
 * Shows a general's investiture progress and handles advancing it. Activating a general requests
 * its investiture data. The Response setter records each answer per general, updates the two
 * cards, and then either plays the advance result or refreshes the progress bar. Progress compares
 * one base attribute, chosen by the general's specialty, with the response's target, and the
 * advance request is sent only once the target is met. The view is registered with GeneralManager
 * for general edits from _OnStart until _OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.io;
using com.think.data.cache;
using com.think.manager.guide;
using com.think.messages;
using com.think.data.cache.general;

public class InvestitureViewSript : SceneViewer, IUpdater
{
		public UISlider	sliderGeneralAttribute;
		public UILabel 	labelGeneralAttribute,labelAttributeYou;
		public UISprite spriteButtonBackground;
		public UIPanel	panelGeneral;
		public TweenPosition tweenInvestiture;
		public UIButtonEventScript buttonToMi;

		// 当前武将
		private GeneralResponse	currentGeneral;
		// 当前神位信息
		public InvestitureGeneralItemScript	currentInvestiture;
		public InvestitureGeneralItemScript	nextInvestiture;
		// 觐见出现的背景
		public GameObject	objInvestitureBackground;

		protected override void _OnStart ()
		{
				base._OnStart ();
				GeneralManager.instance.regist (this);
		
				// When the saved function id is 60205, it is cleared so this runs once. A
				// highlight is then placed on buttonToMi, with an id taken from the low 24 bits of
				// the current time.
				if (GameCache.Save_Function_Id == 60205) {
						GameCache.Save_Function_Id = 0;
						int guideId = (int)(Utils.getCurrentTime () & 0XFFFFFF); 
						this.SceneManager.createHighLight (guideId, buttonToMi.transform, 2, 0, 4f);
				}
		}
	
		protected override void _OnDestroy ()
		{
				GeneralManager.instance.unregist (this);
				base._OnDestroy ();
		}
		
		// 激活武将
		private void OnActivateGeneral (GeneralResponse general)
		{
				currentGeneral = general;
				RequestFactory.sendInvestitureRequest (0, general.General_id);
				currentInvestiture.setCurrentGeneralInfomation (general);
		}
		
		private void UpdateGeneral (GeneralItem general)
		{
			
				// The stored response is applied again only when it exists and the edited general
				// is the current one.
				if (iResponse != null && currentGeneral != null && currentGeneral.General_id == general.Response.General_id) {
					
						currentGeneral = general.Response;
						SetInvestitureResponse (iResponse);
				}
		}
	
		// 关键事件
		private void OnOperation (int keyEvent)
		{
				switch (keyEvent) {
				case 1:

						// Case 1 sends the advance request only once the attribute has reached the
						// target. Cases 2 and 3 open other scenes for the current general, and
						// case 4 does nothing.
						if (currentGeneral != null && attributeData >= target_value) {
								RequestFactory.sendInvestitureRequest (1, currentGeneral.General_id);
						}
						break;
				case 2:
						if (currentGeneral != null) {	
								SceneManager.Instance.loadScene<MJViewScript> (60205).Response = currentGeneral;

						}
					
						break;
				case 3:
						if (currentGeneral != null) {
								SceneManager.Instance.loadScene<CultureViewScript> (60004).OnActivateGeneral (currentGeneral);
						}
						break;
				// 神将突破
				case 4:
						break;
				}
		}

		private int attributeData;
		private int target_value;
		public InvestitureResponse Response {
				set {
						// 觐见记录
						iResponse = value;
						// If the stored response for this general had a different next icon, the
						// general's icon becomes that stored icon and the change is pushed through
						// GeneralManager. The new response then replaces the stored one.
						if (lInvestiture.ContainsKey(iResponse.General_id)) {
							if(lInvestiture[iResponse.General_id].Next_icon != iResponse.Next_icon)
							{
								GeneralResponse gr = GeneralManager.instance.GetGeneralById(iResponse.General_id);
								gr.Icon = lInvestiture[iResponse.General_id].Next_icon;
								GeneralManager.instance.UpdateGeneral(gr);
							}
							lInvestiture[iResponse.General_id] = iResponse;
								
						} else {
								lInvestiture.Add (iResponse.General_id, iResponse);
						}
						
						// Type 1 shows the result background, starts a guide keyed on the general
						// id plus 20000 and refreshes both cards. Type 0 updates the next card and
						// replays the slide tween and the progress bar. Any other type only
						// updates the record.
						if (iResponse.Type == 1) {
								GuideManager.instance.activeGuideFromOutside(iResponse.General_id + 20000, gameObject,"OnShowResult");
								Utils.SetActive(objInvestitureBackground,true);
								currentInvestiture.setCurrentGeneralInfomation (currentGeneral);
								nextInvestiture.SetGeneralInfo (currentGeneral, iResponse);
								
						} else if (iResponse.Type == 0) {
								nextInvestiture.SetGeneralInfo (currentGeneral, iResponse);
								tweenInvestiture.Reset ();
								tweenInvestiture.Play (true);
								SetInvestitureResponse (iResponse);
						}
				}
		}

		private void hideInvestiture ()
		{
				Utils.SetActive (objInvestitureBackground, false);
		}
		
		private void SetInvestitureResponse (InvestitureResponse response)
		{
				
				if (currentGeneral != null && currentGeneral.General_id == response.General_id) {
						// If the specialty is none of the three, attributeData and its label keep
						// their previous values.
						switch (currentGeneral.Specialty_type) {
						case (byte)Specialty.GUWU:
								attributeData = currentGeneral.BaseProp.Power;
								labelAttributeYou.text = "武力";
								break;
						case (byte)Specialty.JIJI:
								attributeData = currentGeneral.BaseProp.Skill;
								labelAttributeYou.text = "绝技";
								break;
						case (byte)Specialty.ZHIMOU:
								attributeData = currentGeneral.BaseProp.Magic;
								labelAttributeYou.text = "智谋";
								break;
						}

						target_value = response.Target_value;
						// An attribute of 300 against a target of 500 gives a slider value of 0.6
						// and the label 300/500. The first sprite name is used only when the
						// target is reached and is not 0.
						sliderGeneralAttribute.sliderValue = (float)attributeData / (float)response.Target_value;
						labelGeneralAttribute.text = (attributeData) + "/" + response.Target_value;
						spriteButtonBackground.spriteName = attributeData >= response.Target_value && response.Target_value != 0 ? "10288" : "10296";
				}

		}
		
		private Dictionary<int,InvestitureResponse> lInvestiture = new Dictionary<int,InvestitureResponse> ();
		private InvestitureResponse iResponse;

		public void UpdateItem (IUpdateItem item, UpdateType type)
		{
		  if (type == UpdateType.EDIT) {
						if (item.GetUpdateItemType () == UpdateItemType.ITEM_GENERAL) {
								GeneralItem gi = item as GeneralItem;
								// General edits refresh the current card only for the general
								// being shown.
								if (currentGeneral != null && currentGeneral.General_id == gi.Response.General_id) {
						
										currentInvestiture.setCurrentGeneralInfomation (gi.Response);
								}
						} 
				}
		}

		public void UpdateItemList (List<IUpdateItem> items)
		{
				
		}
		
}
