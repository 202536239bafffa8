/*
 * Plunder entrance screen. Each assignment of Response redraws the banner widget, the resource
 * items, the plunder log and the slogan. A 30-second timer asks for fresh CD time of cdType, and
 * UpdateItem writes pushed CD times to the CD label. The attack button sends its request only when
 * that CD is usable or unknown, and OnSubmit sends entered slogan text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.data.cache.cd;

public class PlunderEntranceViewer : SceneViewer,
	com.think.data.cache.IUpdater,
	com.think.data.cache.cd.ICDUpdater {
	/// <summary>
	/// Picks this screen's entry among the CD manager's times.
	/// </summary>
	public byte cdType = 13;

	public BannerInfoScript banner;
	public PlunderInfoScript plunderInfo;
	public UILabel labelSlogan;
	public UILabel labelPlunderCd;
	//resourse 
	public UIGrid gridResourse;
	public List<PlunderResourseItem> resourseItems;

	private string cdTip = "掠夺CD时间未到";
	/// <summary>
	/// Prefix for items cloned at run time; the suffix is the list count after adding, such as
	/// "plunderItem - 4".
	/// </summary>
	private string plunderItemName = "plunderItem - ";

	private com.think.messages.NewPlunderResponse response;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		//开启CD时间的请求
		InvokeRepeating("requestUpdateCDTime", 0f, 30f);
	}

	protected override void _OnDestroy ()
	{
		CancelInvoke ("requestUpdateCDTime");
		
		base._OnDestroy ();
	}

	void requestUpdateCDTime ()
	{
		com.think.messages.CDTimeResponse response = com.think.data.cache.cd.CDTimeManager.instance.GetCDTimeResponseByType (cdType);
		if (response != null) {
			RequestFactory.sendCDTimeRequest (2, response.Id);
		}
	}

	public com.think.messages.NewPlunderResponse Response {
		set {
			// Init dereferences the response, so null must not be assigned.
			response = value;
			Init ();
		}
	}

	//留市名回调
	void OnSubmit (string text)
	{
		// Null or empty text sends nothing; other text goes out with request type 1.
		if (!string.IsNullOrEmpty (text)) {
			RequestFactory.SendNewPlunderRequest (1, 0, 0, text);
		}
	}
	
	void Init ()
	{
		banner.SetBannerInfo (response.Banner, response.Next_banner);
		// Counts the filled items and indexes the next free one.
		int so_far = 0;
		// The first three kinds fill items without a growth check, so up to three prebuilt items
		// must exist.
		if (response.General_soul > 0) {
			resourseItems [so_far++].SetResourseInfo (response.General_soul, Param.SOURCE_ICON [10]);
		}
		if (response.Money > 0) {
			resourseItems [so_far++].SetResourseInfo (response.Money, Param.SOURCE_ICON [0]);
		}
		if (response.Exploit > 0) {
			resourseItems [so_far++].SetResourseInfo (response.Exploit, Param.SOURCE_ICON [2]);
		}
		if (response.Forces > 0) {
			// From the fourth kind on, a missing slot is cloned from item 0 under the grid. With
			// three prebuilt items and all seven amounts positive, four clones are added, the last
			// named "plunderItem - 7".
			if (so_far >= resourseItems.Count) {
				PlunderResourseItem temp = Utils.getInst(gridResourse.gameObject, resourseItems[0].gameObject).GetComponent<PlunderResourseItem>();
				resourseItems.Add(temp);
				temp.name = plunderItemName + resourseItems.Count;
			}
			resourseItems [so_far++].SetResourseInfo (response.Forces, Param.SOURCE_ICON [12]);
		}
		if (response.Food > 0) {
			if (so_far >= resourseItems.Count) {
				PlunderResourseItem temp = Utils.getInst(gridResourse.gameObject, resourseItems[0].gameObject).GetComponent<PlunderResourseItem>();
				resourseItems.Add(temp);
				temp.name = plunderItemName + resourseItems.Count;
			}
			resourseItems [so_far++].SetResourseInfo (response.Food, Param.SOURCE_ICON [6]);
		}
		if (response.Technique > 0) {
			if (so_far >= resourseItems.Count) {
				PlunderResourseItem temp = Utils.getInst(gridResourse.gameObject, resourseItems[0].gameObject).GetComponent<PlunderResourseItem>();
				resourseItems.Add(temp);
				temp.name = plunderItemName + resourseItems.Count;
			}
			resourseItems [so_far++].SetResourseInfo (response.Technique, Param.SOURCE_ICON [5]);
		}
		if (response.Prestige > 0) {
			if (so_far >= resourseItems.Count) {
				PlunderResourseItem temp = Utils.getInst(gridResourse.gameObject, resourseItems[0].gameObject).GetComponent<PlunderResourseItem>();
				resourseItems.Add(temp);
				temp.name = plunderItemName + resourseItems.Count;
			}
			resourseItems [so_far++].SetResourseInfo (response.Prestige, Param.SOURCE_ICON [3]);
		}
		
		// Items past the filled ones keep nothing of an earlier response: no number, no icon.
		for (int i = so_far; i < resourseItems.Count; i++) {
			resourseItems [i].labelNum.text = string.Empty;
			Utils.SetActive (resourseItems [i].spriteIcon.gameObject, false);
		}
		// Lays out again after filling, so clones and emptied items take their places.
		gridResourse.Reposition ();
		if (so_far > 0) {
			foreach(PlunderResourseItem item in resourseItems){
				// Runs on every Init and on every item, including unfilled ones; an item gets
				// a drag component only once.
				if (item.gameObject.GetComponent<UIDragPanelContents>() == null) {
					item.gameObject.AddComponent<UIDragPanelContents>();
				}
			}
		}
		plunderInfo.PlunderInfo = response.Plunder_log;
		// An empty slogan keeps the label's earlier text.
		if (!string.IsNullOrEmpty (response.Slogan)) {
			labelSlogan.text = response.Slogan;
		}
	}
	
	//攻击对方按钮
	void OnPlunderOneration ()
	{
		// A missing CD entry counts as usable, and request type 2 is sent.
		com.think.messages.CDTimeResponse response = CDTimeManager.instance.GetCDTimeResponseByType (cdType);
		if (response == null || response.IsCanUse) {
			RequestFactory.SendNewPlunderRequest (2, 0, 0, null);
		} else {
			SceneManager.AddTips(cdTip);
		}
	}

	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		// Only CD items of cdType change the label. A CD_TIME item is cast to CDTimeItem.
		if (item.GetUpdateItemType () == UpdateItemType.CD_TIME) {
			com.think.messages.CDTimeResponse dto = (item as CDTimeItem).Response;
			if (dto.Type == cdType) {
				labelPlunderCd.text = Utils.GetDurationTimeString (dto.CdTime);
				labelPlunderCd.color = Color_.GetCdColor(dto.Color);
			}
		}
	}

	/// <summary>
	/// List updates are ignored here.
	/// </summary>
	public void UpdateItemList (List<IUpdateItem> items)
	{
	}
}
