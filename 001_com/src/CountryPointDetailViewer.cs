/*
 * Shows one capture point from a ClanFightPointResponse: name, level, score rate, experience text
 * and bar, an optional back sprite, and buff icons up to the number of spriteSkillIcons.
 * OnFunction key 1 sends a request with the point id, and keys 2 and 3 show the first or second
 * buff's detail.
 */
using UnityEngine;
using System;
using com.think.messages;

/// <summary>
/// Country point detail viewer.
/// </summary>
public class CountryPointDetailViewer : SceneViewer {
	public UILabel labelName;
	public UILabel labelLv;
	public UILabel labelExp;
	public UILabel labelSkillAttribute;
	public UILabel labelOther;
	public UISprite[] spriteSkillIcons;
	public UISlider sliderExp;
	public UIButtonEventScript buttonBuild;
	public UISprite spriteBack;

	private ClanFightPointResponse pointResponse;

	public ClanFightPointResponse PointResponse {
		get {
			return pointResponse;
		}
		set {
			pointResponse = value;

			this.labelName.text = pointResponse.PointName;
			this.labelLv.text = Convert.ToString (pointResponse.Lvl);
			this.labelOther.text = pointResponse.PointScoreRate;
			this.labelExp.text = Convert.ToString (pointResponse.CurExp) + "/" + Convert.ToString (pointResponse.MaxExp);

			// IconId 0 hides the back sprite; any other value names it and resizes it to the
			// sprite's own pixel size.
			if (pointResponse.IconId == 0)
				Utils.SetActive (this.spriteBack.gameObject, false);
			else {
				Utils.SetActive (this.spriteBack.gameObject, true);
				this.spriteBack.spriteName = Convert.ToString (pointResponse.IconId);
				this.spriteBack.MakePixelPerfect ();
			}
			
			// 默认技能不可用
			for (int i = 0, iMax = this.spriteSkillIcons.Length; i < iMax; i++) {
				Utils.SetActive (this.spriteSkillIcons[i].transform.parent.gameObject, false);
				this.labelSkillAttribute.text="没有可用BUFF";
			}
			if (pointResponse.__isset.buffList && pointResponse.BuffList.Count > 0) {
				for (int i = 0, iMax = this.spriteSkillIcons.Length, j = 0, jMax = pointResponse.BuffList.Count; i < iMax && j < jMax; i++, j++) {
					Utils.SetActive (this.spriteSkillIcons[i].transform.parent.gameObject, true);
					this.spriteSkillIcons [i].spriteName = Convert.ToString (pointResponse.BuffList [i].Icon);
				
				}
				this.labelSkillAttribute.text = pointResponse.BuffList [0].Detail;
				// The first buff's detail is shown and its checkbox ticked so the selection
				// matches the text.
				this.spriteSkillIcons[0].transform.parent.gameObject.GetComponent<UICheckbox>().isChecked=true;
			
			}else{
				this.labelSkillAttribute.text=pointResponse.Description;
			}

			// MaxExp of 0 leaves the bar empty instead of dividing by zero; 30 of 120 gives 0.25.
			if (pointResponse.MaxExp > 0) {
			sliderExp.sliderValue = ((float)pointResponse.CurExp / (float)pointResponse.MaxExp);
			} else {
				sliderExp.sliderValue = (float)0;
			}



		}
	}

	public bool IsCanBuild {
		set {
			Utils.SetActive (this.buttonBuild.gameObject, value);
		}
	}

	private void OnFunction(int keyEvent) {
		switch (keyEvent) {
		case 1:
			RequestFactory.SendClanFightRequest(3, this.pointResponse.Id);
			break;
		case 2:
			this.labelSkillAttribute.text = this.pointResponse.BuffList[0].Detail;
			break;
		case 3:
			this.labelSkillAttribute.text = this.pointResponse.BuffList[1].Detail;
			break;
		}

	}
}
