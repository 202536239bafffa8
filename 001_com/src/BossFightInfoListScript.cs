/*
 * Fills the boss-fight info panel from a BossFightResponse: player count, the local player's
 * damage and share, and one ranked line per entry in Ranking. Response must be non-null when
 * assigned. Ranking may hold at most as many entries as fightInfos has labels. OnCloseFightInfo
 * toggles the panel's tween.
 */
using System;
using UnityEngine;
using com.think.messages;

public class BossFightInfoListScript : MonoBehaviour {
	private BossFightResponse response;
	public UILabel[] fightInfos;//战斗信息
	public UILabel labelPlayerNum;//参战玩家数量
	public UILabel labelFight;//战功
	public TweenPosition tween;//使用结束动画

	/// <summary>
	/// This template is passed to Utils.replace together with the keys and datas arrays.
	/// </summary>
	private string fightInfoMe = "我军杀敌:&(@%)";//战星信息
	private string fightHarm = "&.*@[#%]";//战星信息

	private string[] keys = new string[]{ "&","@"};
	private string[] keysHarm = new string[]{ "&","*","@","#"};
	/// <summary>
	/// 存储战功序列数据
	/// </summary>
	private string[] fightData = new string[]{ string.Empty,string.Empty,string.Empty,string.Empty};

	private string[] datas = new string[]{ string.Empty,string.Empty};//战功数据

	private bool isOpen = true;
	public BossFightResponse Response {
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
		SetBossFightPlayerNum(response.PlayerNum);
		SetMeBossFightHarm(response.Harm,(float)response.Harm_percent);
		if(response.Ranking!=null)
		{
			int i=0;
			// All labels are hidden first, so a shorter ranking leaves no stale lines.
			ClearList();
			foreach (var item in response.Ranking)
			{
				NGUITools.SetActive(fightInfos[i].gameObject,true);
				SetFightInfo(i,item.Name,item.Harm,(float)item.Harm_percent);
				i++;
			}
		}
	}

	/// <summary>
	/// 设置boss战参战玩家数量
	/// </summary>
	/// <param name="num">玩家数量</param>
	public void SetBossFightPlayerNum(int num)
	{
		labelPlayerNum.text = "参战部队 : " + num;
	}

	/// <summary>
	/// 设置boss战我的战功和比例
	/// </summary>
	/// <param name="harm">战功</param>
	/// <param name="harmPercent">比例</param>
	public void SetMeBossFightHarm(int harm,float harmPercent)
	{
		datas[0]=Utils.dataConversion(harm);
		// A zero share shows "0.00"; other values use default formatting, so two decimals are not
		// forced here the way they are in SetFightInfo.
		datas[1]= harmPercent == 0 ? "0.00" : Convert.ToString(harmPercent);

		labelFight.text=Utils.replace(fightInfoMe,keys,datas);
	}

	/// <summary>
	/// 设置boss战参战玩家信息
	/// </summary>
	/// <param name="rank">排名</param>
	/// <param name="name">名称</param>
	/// <param name="harm">战功</param>
	/// <param name="harmPercent">比例</param>
	public void SetFightInfo(int rank,string name,float harm,float harmPercent)
	{
		Utils.SetActive (fightInfos [rank].gameObject, true);
		fightData[0]=Convert.ToString(rank+1);
		fightData[1]=name;
		// Damage is cast to int, which drops the fraction, and the share is shown with two
		// decimals.
		fightData[2]=Convert.ToString((int)harm);
		fightData[3]=harmPercent == 0 ? "0.00" : harmPercent.ToString("f2");
		fightInfos[rank].text = Utils.replace(fightHarm, keysHarm, fightData);
		// Colour depends on rank, capped at 5: rank 0 gets trait colour 5, rank 1 gets 4, and rank
		// 4 and beyond get 1.
		byte colorRank = (byte)(rank+1);
		if(colorRank > 5)
			colorRank = 5;
		fightInfos[rank].color = Color_.GetTraitColor((byte)((5 - colorRank)+1));
	}
	
	/// <summary>
	/// 清除不活跃的对象
	/// </summary>
	private void ClearList()
	{
		foreach (var item in fightInfos)
		{
			NGUITools.SetActive(item.gameObject,false);
		}
	}

	/// <summary>
	/// 当关闭按钮的各个对象
	/// </summary>
	private void OnCloseFightInfo()
	{
		// The first call plays the tween forward, the next backward, and so on alternately.
		tween.Play(isOpen);
		isOpen = !isOpen;
	}
}
