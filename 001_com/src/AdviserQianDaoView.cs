/*
 * Lists up to four sign-in rewards. _OnStart requests the list with type 0 and shows the current
 * sign-in count. Setting Response hands each entry to an item and opens the first claimable one,
 * or the first item if none can be claimed.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data;
using com.think.data.cache.player;

public class AdviserQianDaoView : SceneViewer
{
	public AdviserQianDaoItem[] items;
	public UILabel labelQianDaoCount;
	
	public QianDaoArmyAdviserListResponse Response{
		set{
			response = value;
			Init();
		}
	}
	
	private QianDaoArmyAdviserListResponse response;
	private int total;
	
	private string templete = "当前签到$次";
	
			
	protected override void _OnStart ()
	{
		base._OnStart ();
		RequestFactory.sendQianDaoArmyAdviserRequest(0, 0);
		// Init and checkActive compare every threshold against this value.
		total = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.qiao_dao_num));
		string count = templete.Replace("$", Convert.ToString(total));
		labelQianDaoCount.text = count;
	}
	
	private void Init()
	{
		bool flag = true;
		// For example, with total 6, thresholds 3, 5 and 7, and the first already claimed, the
		// second item opens.
		for(int i = 0, length = response.ArmyAdviserList.Count; i < length && i < 4; i++){
			items[i].ParentView = this;
			items[i].Response = response.ArmyAdviserList[i];
			if(flag && total >= response.ArmyAdviserList[i].QiaoDaoNum && response.ArmyAdviserList[i].State==0){
				items[i].activeContent();
				flag = false;
			}
		}
		if(flag){
			items[0].activeContent();
		}
	}
	
	/// <summary>
	/// Opens the first item that is still claimable. It closes nothing and opens nothing when no
	/// item qualifies.
	/// </summary>
	public void checkActive()
	{
		bool flag = true;
		for(int i = 0, length = items.Length; i < length; i++){
			if(flag && total >= items[i].Response.QiaoDaoNum && items[i].Response.State==0){
				items[i].activeContent();
				flag = false;
			}
		}
	}
}
