/*
 * Drives a panel from PickPeachResponse replies: _OnStart sends request 0, and each reply set on
 * Response either redraws the panel at once through Init or sets isUpdate so that _OnReset redraws
 * it later. Replies that are not init replies are compared with the previous reply to set
 * tipState, and a tipState of 2 makes Init open a level-up dialog. OnTollFight and
 * OnBarrierOperating send requests 1 and 2, and only when Surplus_num allows it.
 */
using System;
using UnityEngine;
using com.think.manager.dialog;

public class HuaRongDaoViewScript : SceneViewer {

	public UILabel labelExp;
	public UILabel labelNextExp;
	public UILabel labelNanDu;
	public UILabel labelGeneralNum;
	public UILabel labelYuanBao;

	public UISprite spriteCaoCao;
	public UISprite[] spriteStrategIcon;
	public UISprite[] spriteBing;
	public UISprite[] spriteGeneral;

	public StrategyListScript strategyList{get;set;}
	public UIButtonEventScript buttonYaoQing;

	private string tipExp = "当前难度经验：&";
	private string tipNextExp = "下一难度经验：&";
	private string tipNanDu = "当前难度：&级";
	private string tipGeneralNum = "当前上阵武将：&";
	private string tipGeneralNum2 = "+&(曹操)";
	private string tipYuanBao = "&元宝";
	private string tipUpLv = "恭喜通关，华容道难度提升为&级";
	/// <summary>
	/// Each tip template holds this placeholder, and Init swaps it for the live value through
	/// Utils.replace.
	/// </summary>
	private string Str_Key = "&";

	private bool isUpdate = false;
	private int tipState = 0;

	private com.think.messages.PickPeachResponse response = null;

	protected override void _OnStart () {
		base._OnStart();
		RequestFactory.SendPickPeachHandler(0);
		strategyList = this.gameObject.GetComponentInChildren<StrategyListScript>();
		if(strategyList != null) {
			strategyList.SendStrategyList();
		}

		Utils.ChangeGeneralSpriteIcon(spriteCaoCao,"11260");
	}

	public com.think.messages.PickPeachResponse Response {
		set {
			// For example, a stored Invite_num of 1 and a new one of 2 with Is_upgrade 0 forces an
			// immediate redraw. Once a response is stored, a new Invite_num of 0 never does.
			bool isInit = response == null || (response.Invite_num != value.Invite_num && value.Invite_num != 0 && value.Is_upgrade == 0);
			if(!isInit) {
				//提示弹框-通关提示
				if(value.Surplus_num == 0 || response.RequiredLevel != value.RequiredLevel) {
					if(value.RequiredLevel == response.RequiredLevel) {
						tipState = 1;
					} else if(value.RequiredLevel > response.RequiredLevel) {
						tipState = 2;
					}
				}
			}
			// Overwritten only after the comparisons above, which need the previous reply's
			// Surplus_num and RequiredLevel.
			response = value;
			if(isInit) {
				isUpdate = false;
				Init();
			} else {
				isUpdate = true;
			}
		}
	}

	private void Init() {
		labelExp.text = Utils.replace(tipExp,Str_Key,Utils.dataConversion(response.Award_exp));
		labelNextExp.text = Utils.replace(tipNextExp,Str_Key,Utils.dataConversion(response.Next_award_exp));
		labelNanDu.text = Utils.replace(tipNanDu,Str_Key,string.Empty + response.RequiredLevel);
		labelGeneralNum.text = Utils.replace(tipGeneralNum,Str_Key,string.Empty + response.Surplus_num) + (response.Invite_num > 0 ? Utils.replace(tipGeneralNum2,Str_Key,Convert.ToString(response.Invite_num)) : string.Empty);
		labelYuanBao.text = Utils.replace(tipYuanBao,Str_Key,string.Empty + response.Invite_consume);

		for(int i=0;i<5;++i) {
			// With Surplus_num 3, slots 0 and 1 show spriteGeneral and slots 2 to 4 show
			// spriteBing, so both arrays need at least five entries.
			bool isBing = i < (5 - response.Surplus_num);
			Utils.SetActive(spriteBing[i].gameObject,!isBing);
			Utils.SetActive(spriteGeneral[i].gameObject,isBing);
		}

		// Enabled only while Surplus_num is nonzero and Surplus_num plus Invite_num is below 5: 3
		// plus 1 enables it, 3 plus 2 does not.
		buttonYaoQing.setState(response.Surplus_num != 0 && response.Surplus_num + response.Invite_num < 5);

		if(tipState == 2) {
			DialogManager.instance.OpenDialog(Utils.replace(tipUpLv,Str_Key,Convert.ToString(response.RequiredLevel)),this.gameObject,"OkLevelTip","OkLevelTip");
		}
	}

	public override void _OnReset() {
		base._OnReset();
		if(isUpdate) {
			isUpdate = false;
			Init();
		}
	}

	private void OnTollFight() {
		if(response != null && response.Surplus_num > 0) {
			RequestFactory.SendPickPeachHandler(1);
		}
	}

	private void OnBarrierOperating() {
		if(response != null && response.Surplus_num < 5) {
			RequestFactory.SendPickPeachHandler(2);
		}
	}

	private void OnDestroy() {
		Utils.DelGeneralSpriteIcon("11260");
	}
}
