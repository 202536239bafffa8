/*
 * Shows one general and two columns of attribute labels, old and new, for an inheritance panel.
 * Setting GeneralId replaces the displayed list item with a prefab chosen by the general's type
 * and blanks both columns. Setting Response then fills the old column from BeforeInherit and the
 * new column from LatteInherit or PerfectLatteInherit, depending on the current mode.
 * StartInheritance animates the numbers through LabelStopwatch when IsTaker is set. Each
 * new-column stopwatch calls back EndAttribute, as wired in Awake.
 */
using System;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache.general;
using UnityEngine;

public class InheritanceGeneralAttribute : MonoBehaviour {

	//普通传承
	private const int LATTE = 2;
	//完美传承
	private const int PERFECT_LATTE = 3;

	public GeneralListItemViewScript selectionGeneral {get;set;}
	public LabelStopwatch[] labelGeneralAttributs_old;
	public LabelStopwatch[] labelGeneralAttributs_new;
	public Transform transGeneral;

	/// <summary>
	/// Selects the animated branch of StartInheritance. When it is false, that method only shows
	/// LatteInherit statically.
	/// </summary>
	public bool IsTaker = false;

	private int generalId = 0;
	private GeneralInheritResponse response = null;
	//传承方式
	private int inheritanceType = LATTE;

	private void Awake () {
		//数字动画结束后发送的事件
		string FunctionName = "EndAttribute";
		// Wires only the new column, so only those stopwatches call back EndAttribute when their
		// number animation ends.
		foreach(LabelStopwatch ls in labelGeneralAttributs_new) {
			ls.MParntEvent = this.gameObject;
			ls.FunctionName = FunctionName;
		}
	}

	public int GeneralId {
		get {
			return generalId;
		}
		// isUpd is taken before the assignment. Whatever the new id is, both columns end blank
		// until Response is set again.
		set {
			//判断是否为当前传递进来的值
			bool isUpd = generalId != value;
			generalId = value;

			//判断是否被修改，是否为清理上次值
			if(isUpd || generalId == 0) {
				// Runs when the id changed or was set to 0. An existing item is destroyed only if
				// it holds a Response.
				if(selectionGeneral != null && selectionGeneral.Response != null) {
					Utils.SetActive(selectionGeneral.gameObject,false);
					UnityEngine.Object.Destroy(selectionGeneral.gameObject);
					selectionGeneral = null;
				}
			}

			if(generalId != 0) {
				GeneralResponse gr = GeneralManager.instance.GetGeneralById(generalId);
				//判断是否为武将创建时的开始
				if(selectionGeneral != null && selectionGeneral.Response != null) {
					Utils.SetActive(selectionGeneral.gameObject,false);
					UnityEngine.Object.Destroy(selectionGeneral.gameObject);
					selectionGeneral = null;
				}
				if(selectionGeneral == null) {
					// The prefab key is Param.GENERAL_LIST_ITEM_TRAIT1 plus the general's
					// General_type.
					UnityEngine.Object resuObj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + gr.General_type);
					GameObject generalObj = Utils.getInst(transGeneral.gameObject,resuObj);
					selectionGeneral = generalObj.GetComponent<GeneralListItemViewScript>();
					//新建赋值
					selectionGeneral.Response = gr;
					// Turns off the collider so the displayed item does not react to clicks.
					selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
				} 
				selectionGeneral.Response = gr;
				selectionGeneral.IsActivateLv = false;
				selectionGeneral.IsActivateSpecialty = false;
			}

			//重新赋值两侧属性面板
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_old,null);
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_new,null);
		}
	}
	public GeneralInheritResponse Response {
		get {
			return response;
		}
		set {
			response = value;
			//设置一侧数据
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_old,response.BeforeInherit);
			//设置一侧数据
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_new,inheritanceType == PERFECT_LATTE ? response.PerfectLatteInherit : response.LatteInherit);
		}
	}

	/// <summary>
	/// A null response clears every label in the array. Otherwise the enum values index the array,
	/// so it must be long enough for the largest one used.
	/// </summary>
	private void SetGeneralInheritAttributeResponse(LabelStopwatch[] attributes, GeneralInheritAttributeResponse response) {
		if(response == null) {
			foreach(LabelStopwatch sLable in attributes) {
				sLable.label.text = string.Empty;
			}
			return ;
		}

		attributes[(int)GeneralPropertyEnum.Level].label.text = Convert.ToString(response.Level);
		attributes[(int)GeneralPropertyEnum.Power].label.text = Convert.ToString(response.Power);
		attributes[(int)GeneralPropertyEnum.Skill].label.text = Convert.ToString(response.Skill);
		attributes[(int)GeneralPropertyEnum.Magic].label.text = Convert.ToString(response.Magic);
		attributes[(int)GeneralPropertyEnum.Peirasmos].label.text = response.Peirasmos;
	}

	/// <summary>
	/// Unlike SetGeneralInheritAttributeResponse, this has no null branch. Numeric fields go
	/// through NumberTextByData, which drives the stopwatch, while Peirasmos is written as plain
	/// text.
	/// </summary>
	private void SetGeneralInheritAttributeResponseByInherit(LabelStopwatch[] attributes, GeneralInheritAttributeResponse response) {
		attributes[(int)GeneralPropertyEnum.Level].NumberTextByData = response.Level;
		attributes[(int)GeneralPropertyEnum.Power].NumberTextByData = response.Power;
		attributes[(int)GeneralPropertyEnum.Skill].NumberTextByData = response.Skill;
		attributes[(int)GeneralPropertyEnum.Magic].NumberTextByData = response.Magic;
		attributes[(int)GeneralPropertyEnum.Peirasmos].label.text = response.Peirasmos;
	}

	//开启动画
	public void StartInheritance(int inheritanceType) {
		// In the taker branch, the new column animates from BeforeInherit and the old column
		// animates to the chosen result. A parameter equal to LATTE picks LatteInherit, and any
		// other value picks PerfectLatteInherit.
		if(IsTaker) {
			//赋值基础数据值
			SetGeneralInheritAttributeResponseByInherit(labelGeneralAttributs_new,response.BeforeInherit);
			labelGeneralAttributs_new[(int)GeneralPropertyEnum.Peirasmos].label.text = string.Empty;
			//开始数字滚动动画
			SetGeneralInheritAttributeResponseByInherit(labelGeneralAttributs_old,inheritanceType==LATTE ? response.LatteInherit : response.PerfectLatteInherit);
		} else {
			// The non-taker side always shows LatteInherit in the old column, whatever parameter
			// is passed.
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_old,response.LatteInherit);
			SetGeneralInheritAttributeResponse(labelGeneralAttributs_new,null);
		}
	}

	public int InheritanceType {
		get {
			return inheritanceType;
		}
		set {
			inheritanceType = value;
			// Any value other than LATTE shows PerfectLatteInherit here. The Response setter
			// instead picks PerfectLatteInherit only for a value equal to PERFECT_LATTE.
			if(response != null) {
				//进行传承方式切换时，重新更换数据
				if(inheritanceType == LATTE) {
					SetGeneralInheritAttributeResponse(labelGeneralAttributs_new,response.LatteInherit);
				} else {
					SetGeneralInheritAttributeResponse(labelGeneralAttributs_new,response.PerfectLatteInherit);
				}
			}
		}
	}

	/// <summary>
	/// Receives the stopwatch that finished and empties its label.
	/// </summary>
	private void EndAttribute(LabelStopwatch lS) {
		lS.label.text = string.Empty;
	}
}
