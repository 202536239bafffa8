/*
 * Shows the water-control panel and counts its timer down every second. On start it requests the
 * current state with code 0, registers with the scene's second updater and fills the labels;
 * setting Response refills them. While experience is below the maximum and time remains, OnUpdate
 * ticks surplusTime down and adds Efficiency to the shown experience every 60 ticks. Each button
 * sends its event key as the request code.
 */
using System;
using System.Text;
using com.think.messages;
using com.think.data.prefab;
using UnityEngine;
using com.think.data.cache.general;

public class CureWaterViewScript : SceneViewer, ISecondUpdate {
	
	public UILabel[] labels;
	public UIButtonEventScript btnAll;
	
	private CureWaterResponse response;
	
	private int surplusTime;
	
	private int exp;
	
	private readonly string TIP = "治水经验随时间累积，[ff0000]%[-]经验将不再增长，请及时领取";
	public CureWaterResponse Response {
		get {
			return response;
		}
		set {
			this.response = value;
			Init();
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		RequestFactory.SendCureWaterReqeust(0);
		SceneManager.Instance.SecondUpdater.Regist(this);
		
		Init();
	}
	
	protected override void _OnDisable ()
	{
		SceneManager.Instance.SecondUpdater.Unregist(this);
		base._OnDisable ();
	}
	
	
	 private void Init()
	{
		if(response != null)
		{
			labels[0].text = response.Times + "/" + response.MaxTimes;
			labels[1].text = Convert.ToString(response.Efficiency);
			labels[2].text = Convert.ToString(response.SpeedExp);
			labels[3].text = response.NeedGold + "元宝";
			labels[4].text = Utils.GetDurationTimeString(surplusTime = response.SurplusTime);
			if(response.Times < response.MaxTimes)
			{
				labels[5].text = "加速" + (response.MaxTimes -response.Times) + "次";
			}
			else{
				Utils.SetActive(btnAll.gameObject, false);
			}
			
			labels[6].text = Convert.ToString(exp = response.Exp);
			int space = response.MaxExp - response.Exp;
			if(space <0)
			{
				space = 0;
			}
			// The time left to reach the cap, in minutes. For example, MaxExp 1000, Exp 400 and
			// Efficiency 5 give 600/5 = 120, shown as 2 hours with no minutes part.
			int spaceTime = space/response.Efficiency;
			int spaceHour = spaceTime/60;
			int spaceMuniter = spaceTime%60;
			StringBuilder f = new StringBuilder();
			if(spaceHour > 0)
			{
				f.Append(spaceHour);
				f.Append("小时");
			}
			
			if(spaceMuniter > 0)
			{
				f.Append(spaceMuniter);
				f.Append("分钟");
			}
			// When the gap is zero, the time text inside the tip is empty.
			labels[7].text = TIP.Replace("%",f.ToString());
		}
		else
		{
			foreach(UILabel label in labels)
			{
				label.text = string.Empty;
			}
		}
	}
	
	private  void OnButton(int keyEvent)
	{
		RequestFactory.SendCureWaterReqeust((byte)keyEvent);
	}
	
	public void OnUpdate()
	{
		if(response != null && response.Exp < response.MaxExp && surplusTime > 0)
		{
			surplusTime --;
			labels[4].text = Utils.GetDurationTimeString(surplusTime);
			// Each full minute of the countdown adds one Efficiency step, the same per-minute rate
			// used for the estimate in Init.
			if(surplusTime%60 == 0)
			{
				labels[6].text = Convert.ToString(exp+=response.Efficiency);
			}
		}
	}
}
