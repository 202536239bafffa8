/*
 * Coordinates an inheritance screen with two InheritanceGeneralAttribute panels. iGeneralA holds
 * the general set through GeneralId, and iGeneralB holds the one picked from the general list in
 * OnActivateGeneral. Each selection sends an Init request, and an Init reply fills both panels and
 * the ratio slider. OnIntensify either records a mode chosen from a checkbox event or, for the
 * Intensify button, sends the Intensify request. The reply to that request plays the animations
 * and locks the screen through IsHasInheritance.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache.general;

public class InheritanceViewScript : SceneViewer {

	public InheritanceGeneralAttribute iGeneralA;
	public InheritanceGeneralAttribute iGeneralB;

	public UILabel labelTip;
	public UILabel labelSider;
	public UISlider slider_inheritance;
	public UIButtonEventScript buttonInheritance;

	public UICheckbox[] buttonChecks;

	private GeneralsListScript genrealList;

	private bool IsHasInheritance = false;	//是否已经做完传承

	/// <summary>
	/// Holds only the last Init reply. An Intensify reply never replaces it.
	/// </summary>
	private InheritResponse response;

	//传承方式
	private int inheritanceType = (int)InheritanceType.Latte;

	/// <summary>
	/// The list is fetched once, on the first assignment. The Init request carries only A's id,
	/// with 0 for B and for the mode.
	/// </summary>
	public int GeneralId {
		set {
			if(genrealList == null) {
				genrealList = this.GetComponentView<GeneralsListScript>();
			}
			iGeneralA.GeneralId = value;
			RequestFactory.SendInheritRequest((int)InheritType.Init,iGeneralA.GeneralId,0,0);
		}
	}

	/// <summary>
	/// Refreshes whichever panel shows this general. Updating B also hides the top tip.
	/// </summary>
	private void UpdateGeneral(GeneralItem gItem) {
		if(gItem.Response.General_id == iGeneralA.GeneralId) {
			iGeneralA.selectionGeneral.Response = gItem.Response;
		} else if(gItem.Response.General_id == iGeneralB.GeneralId) {
			iGeneralB.selectionGeneral.Response = gItem.Response;
			Utils.SetActive(labelTip.transform.parent.gameObject,false);
		}
	}

	//被传承人选择武将时发过来的激活事件
	private void OnActivateGeneral(GeneralResponse response) {
		//完成传承动作后不可选择被传承武将
		if(!IsHasInheritance) {
			// Selecting A's own general hides it from the list. A different general resets both
			// mode checkboxes.
			if(response.General_id != iGeneralA.GeneralId) {
				//选择新武将时，清理之前checkbox的状态
				buttonChecks[0].isChecked = buttonChecks[1].isChecked = false;

				//被传承武将等级不能高于传承武将
				if(response.Level <= iGeneralA.selectionGeneral.Response.Level) {
					// Level check example: with A at level 30, a candidate at level 30 is accepted
					// and one at level 31 is rejected, which clears B.
					iGeneralB.GeneralId = response.General_id;
					//清理左侧toptip
					Utils.SetActive(labelTip.transform.parent.gameObject,false);
					//向server发送传承初始化消息及方法
					RequestFactory.SendInheritRequest((int)InheritType.Init,iGeneralA.GeneralId,response.General_id,0);
				} else {
					SceneManager.Instance.AddTips("被传承武将等级不能大于传承武将等级");
					Utils.SetActive(labelTip.transform.parent.gameObject,true);
					iGeneralB.GeneralId = 0;
				}
			} else {
				//选择同一武将时，排除上侧选择武将
				genrealList.Hide(iGeneralA.GeneralId);
			}
		}
	}

	public InheritResponse Response {
		set {
			// Replies of any other type are ignored.
			if(value.Type == (byte)InheritType.Init) {
				response = value;
				if(response.__isset.inheritGeneral) {
					iGeneralA.Response = response.InheritGeneral;
				}
				if(response.__isset.beInheritGeneral) {
					iGeneralB.GeneralId = response.BeInheritGeneral.General_id;
					iGeneralB.Response = response.BeInheritGeneral;
				}

				// A Ratio of 0 leaves the slider untouched. Otherwise Latte mode shows the ratio,
				// so 75 becomes "75%" and 0.75, and any other mode shows 100%.
				if(response.Ratio != 0) {
					if(inheritanceType == (int)InheritanceType.Latte) {
						labelSider.text = response.Ratio + "%";
						slider_inheritance.sliderValue = response.Ratio / 100f;
					} else {
						labelSider.text = "100%";
						slider_inheritance.sliderValue = 1;
					}
				}
				buttonInheritance.setState(true);
			} else if(value.Type == (byte)InheritType.Intensify) {
				IsHasInheritance = true;
				buttonInheritance.enabled = false;
				//传承动画-使用自定义模板进行动画加载
				iGeneralA.StartInheritance(default(int));
				// A gets default(int), which is 0. Only B gets the chosen mode, and only in its
				// IsTaker branch does that value pick between LatteInherit and
				// PerfectLatteInherit.
				iGeneralB.StartInheritance(inheritanceType);

				//生成动画对象

				UnityEngine.Object comp = PrefabComponentManager.instance.GetPrefabComponent(Param.INHERITANCE_ANIMATION);
				Utils.getInst(base.gameObject,comp);

				//传承完成后禁用传承方式选择
				buttonChecks[0].enabled = false;
				buttonChecks[1].enabled = false;

				//传承按钮置灰
				buttonInheritance.setState(false);
			}
		}
	}

	private void OnIntensify(int keyEvent) {
		if(IsHasInheritance) return;
		//使用派发事件的方法进行传承方式的选择
		if(keyEvent == (int)ButtonEvent.Intensify) {
			//传承中按钮的按下事件
			if(inheritanceType != (int)InheritanceType.General) {
				if(response != null) {
					// Nothing is sent until an Init reply has arrived. The mode goes out offset by
					// 2 and cast to a byte.
					RequestFactory.SendInheritRequest((int)InheritType.Intensify,iGeneralA.GeneralId,iGeneralB.GeneralId,(byte)(inheritanceType - 2));
				}
			} else {
				SceneManager.Instance.AddTips("请先选择传承方式");
			}
		} else {
			// Any keyEvent other than Intensify is taken as the mode value itself, and repeating
			// the current mode does nothing.
			if(inheritanceType != keyEvent) {
				inheritanceType = keyEvent;
				//传承方式确认
				if(inheritanceType == (int)InheritanceType.Latte) {
					if(response != null) {
						labelSider.text = response.Ratio + "%";
						slider_inheritance.sliderValue = response.Ratio / 100f;
					}
				} else {
					labelSider.text = "100%";
					slider_inheritance.sliderValue = 1;
				}

				if(response != null) {
					// Only B's new column switches data, and only once an Init reply exists.
					iGeneralB.InheritanceType = inheritanceType;
				}
			}
		}
	}
}
