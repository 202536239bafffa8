/*
 * Fills one activity row from an ActivityResponse as soon as Response is assigned. OnSend requests
 * sign-up for that activity's id and then closes the parent list through mParnt, so mParnt must be
 * set first.
 */
using System;
using UnityEngine;
using com.think.messages;

public class ActiveteInfoScript : MonoBehaviour {
	public UILabel labelTip;//状态

	public UILabel labelActiveName;//名称
	public UILabel labelActiveTime;//时间
	public UILabel labelActiveInfo;//详情
	public UISprite spriteIcon;//图标
	public GameObject button;//报名按钮

	private ActivityResponse response;

	public ActiveteListViewScript mParnt{get;set;}

	public ActivityResponse Response {
		get {
			return response;
		}
		set {
			response=value;
			Init();
		}
	}

	private void Init()
	{
		if(response != null)
		{
			labelActiveName.text = response.ActivityName;
			labelActiveTime.text = response.DateTime;
			labelActiveInfo.text = response.Details;
			spriteIcon.spriteName = Convert.ToString(response.Icon);

			// State indexes this array, so it must be 0, 1 or 2; only state 1 shows the sign-up
			// button.
			string[] states = new string[]{"未开始","开始","已结束"};
			labelTip.text = states[response.State];
			Utils.SetActive(button,response.State==1);
		}
	}
	private void OnDestroy(){
	}

	private void OnSend()
	{
		RequestFactory.SendActivityRequest(response.ActivityId);
		mParnt.OnBack();
	}
}
