/*
 * Fills one general card on the investiture screen with name, level, investiture title and an
 * icon, then fades the card in through its TweenAlpha. tempGeneralIcon tracks the general icon
 * this card loaded, so that icon can be released before another is loaded and when the card is
 * destroyed.
 */
using UnityEngine;
using com.think.data.cache;
using com.think.messages;
using System;
using com.think.data.cache.general;

public class InvestitureGeneralItemScript : MonoBehaviour
{

		// 武将Lable
		public UILabel labelNextTip;
		public UILabel labelInvestiture;
		public UILabel labelGeneralName;
		public UILabel labelGeneralLv;
		public UISprite spriteNextIcon;
		public InvestitureResponse	IResponse{get;set;}
		public bool isCurrent;
		private TweenAlpha tweenAlpha;
		private string tempGeneralIcon;

		void Awake ()
		{
				tweenAlpha = GetComponent<TweenAlpha> ();
		}

		public void SetGeneralInfo (GeneralResponse response, InvestitureResponse iResponse)
		{
				labelGeneralName.text = response.Name;
				labelGeneralLv.text = "Lv" + response.Level;
				labelInvestiture.text = iResponse.Next_name;
				
				// If the next-rank icon cannot be applied, the card shows the general's own icon
				// instead and first releases any icon it loaded before.
				if(!Utils.ChangeGeneralSpriteIcon(spriteNextIcon,Convert.ToString(iResponse.Next_icon)))
				{
					
					if(tempGeneralIcon != null)
					{
						Utils.DelGeneralSpriteIcon(tempGeneralIcon);
					}
					tempGeneralIcon = Convert.ToString(response.Icon);
					Utils.ChangeGeneralSpriteIcon(spriteNextIcon,tempGeneralIcon);
				}
				IResponse = iResponse;
				// Resetting before Play restarts the fade on every update.
				tweenAlpha.Reset ();
				tweenAlpha.Play (true);
		}

		public void setCurrentGeneralInfomation (GeneralResponse general)
		{
		
				labelGeneralName.text = general.Name;
				labelGeneralLv.text = "Lv" + general.Level;
				labelInvestiture.text = Convert.ToString(GeneralManager.instance.GetGeneralAttributeByAttributeId(general, GeneralAttributeType.investitureName));
				if(tempGeneralIcon != null)
				{
					Utils.DelGeneralSpriteIcon(tempGeneralIcon);
				}
				tempGeneralIcon = Convert.ToString(general.Icon);
				Utils.ChangeGeneralSpriteIcon(spriteNextIcon,tempGeneralIcon);
		
				tweenAlpha.Reset ();
				tweenAlpha.Play (true);
		}
		
		void OnDestroy()
		{
			// Icons are released only after a next-rank response has been set. A card filled only
			// through setCurrentGeneralInfomation releases nothing here.
			if(IResponse != null)
			{
				Utils.DelGeneralSpriteIcon(Convert.ToString(IResponse.Next_icon));
				if(tempGeneralIcon != null)
				{
					Utils.DelGeneralSpriteIcon(tempGeneralIcon);
				}
			}
		}
}
