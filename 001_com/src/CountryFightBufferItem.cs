/*
 * Displays one buff with a cooldown fill and an optional flicker. Setting Response shows the
 * buff's icon and text and passes RemainingTime to CdTime. For a positive time, CdTime restarts a
 * repeating UpdateCd tick every cdUpdateTime seconds. For a negative time it empties the fill, and
 * for zero it ends the buff at once. OnUpdate is a separate one-second step that also starts
 * flickering below ten seconds. OnDelCd stops both timers and notifies MParnt.
 */
using System;
using UnityEngine;
using com.think.messages;

public class CountryFightBufferItem:MonoBehaviour
{
	public UILabel labelBuffInfo;
	public UISprite spriteBuffIcon;
	public UISprite spriteBuffCd;
	public GameObject objBuffFlicker;
	
	public GameObject MParnt{
		get;
		set;
	}
	
	public bool IsCallBack{
		get;
		set;
	}
	
	private ClanFightPlayerBuffResponse response;
	
	private float cdTime;
	
	public float cdUpdateTime = 1.0f;
	
	private string functionName = "OnDelCd";
	public string FunctioName{
		get{return functionName;}
		set{functionName = value;}
	}
	
	public float MaxCdTime{
		get;
		set;
	}
	
	public bool IsFlicker{
		get;
		set;
	}
	
	private int flickerCount = -1;
	
	public ClanFightPlayerBuffResponse Response{
		get{
			// The getter writes the remaining countdown back into the response, truncated to whole
			// seconds.
			response.RemainingTime = (int)cdTime;
			return response;
		}
		set{
			
			response = value;
			Debug.Log(" --添加buff : " + response);
			spriteBuffIcon.spriteName = Convert.ToString(response.Icon);
			MaxCdTime = response.MaxTime;
			CdTime = response.RemainingTime;
			
			if(labelBuffInfo)
			{
				labelBuffInfo.text = response.BuffName +":"+ response.Detail;
			}
		}
	}
	
	public float CdTime{
		set{
			cdTime = value;
			CancelInvoke("UpdateCd");
			Debug.Log(" -- cdTIme : " + cdTime);
			if(cdTime > 0)
			{
				InvokeRepeating("UpdateCd",0,cdUpdateTime);
			}
			else if(cdTime < 0)
			{
				spriteBuffCd.fillAmount = 0;
			}
			else{
				OnDelCd();
			}
		}
	}
	
	private void UpdateCd()
	{
		if(cdTime > 0)
		{
			// The fill grows as time runs out; for example, 30 of 60 seconds left gives 0.5.
			// OnUpdate instead uses cdTime/MaxCdTime, so its fill shrinks.
			spriteBuffCd.fillAmount = 1 - cdTime/MaxCdTime;
			cdTime -= cdUpdateTime;
		}
		else
		{
			OnDelCd();
		}
	}
	/// <summary>
	/// 更新CD 1秒钟触发
	/// </summary>
	public void OnUpdate()
	{
		if(cdTime > 0)
		{
			spriteBuffCd.fillAmount = cdTime/MaxCdTime;
			cdTime --;
			if(cdTime < 10 && flickerCount == -1 && IsFlicker)
			{
				flickerCount = 0;
				InvokeRepeating("BuffFlicker",0,1);
			}
		}
		else
		{
			OnDelCd();
		}
	}
	
	private void BuffFlicker()
	{
		// The post-increment alternates the state: counts 0, 1 and 2 show, hide and show the
		// flicker object.
		Utils.SetActive(objBuffFlicker, flickerCount ++%2 == 0);
	}
	
	private void OnDelCd()
	{
		flickerCount = -1;
		CancelInvoke("BuffFlicker");
		CancelInvoke("UpdateCd");
		if(IsCallBack && MParnt != null)
		{
			MParnt.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
