/*
 * Builds the VIP benefits pager: one VipFunctionDetailInfoScript per config with VipLevel above 0,
 * laid out in a grid and scrolled inside a clipped panel. Page-dot sprites grow and turn yellow
 * for the current page. On start it registers for vipLvl and vip_quest_id and opens the page of
 * the VIP whose VipId matches vip_quest_id, or else the page at the player's level. Dragging,
 * property updates and OnOldVipReward move pages through switchPage, which positions the panel,
 * and SetPage, which swaps the highlighted dot.
 */
using UnityEngine;
using System.Collections.Generic;
using BrideBex;
using com.think.scene.VIP;
using System;
using com.think.data.cache.player;


public class VipViewScript : SceneViewer, PlayerPropertyUpdater
{                         
    List<VipFunctionDetailInfoScript> vipList;     // VIP详细列表
    public UIGrid grid ;                      //列表Grid
    public GameObject prefabs_Vip_Detail;    //VIP特性预置
    private int currentVipIndex = -1;        //当前选择的Vip下标
    public Transform transPage;            //特性切换页码
    private List<UISprite> pages;           
    public UIPanel panel;                 // 翻页用的panel
    public VipRechargeInfoScript vipRecharge;
    public GameObject buttonOldRewardBox;
	
    private Color yellow;                 // 页码亮度
	private Vector3 pMin;
	private Vector3 pMax;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		yellow = Color_.GetColor(255, 243, 128);
		pMin = new Vector3(24, 24, 1);
		pMax = new Vector3(40, 40, 1);
		
		PlayerManager.instance.Regist(Property.vipLvl, this, false);
		PlayerManager.instance.Regist(Property.vip_quest_id, this, false);
		InitView();
	}
	
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist(Property.vip_quest_id, this);
		PlayerManager.instance.Unregist(Property.vipLvl, this);
		
		base._OnDestroy ();
	}

	void InitView ()
	{
		//初始化数据
		byte vipLvl = Convert.ToByte (PlayerManager.instance.GetProperty (Property.vipLvl));
		int vip_quest_id = Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.vip_quest_id));
		// 0xff marks that no page was found. findVip is a list index, not a level, because only
		// configs with VipLevel above 0 get a page.
		byte findVip = 0xff; 
		vipList = new List<VipFunctionDetailInfoScript> ();
		// Pages follow the order in which Configs.Keys enumerates.
		foreach (byte key in VipManager.instance.Configs.Keys) {
			Vip vip = VipManager.instance.Configs [key];
			if (vip.VipLevel > 0) {
				GameObject obj = Utils.getInst (grid.gameObject, prefabs_Vip_Detail);
			
				VipFunctionDetailInfoScript script = obj.GetComponent<VipFunctionDetailInfoScript> ();
				script.Viewer = this;
				script.Vip = vip;
				
				if (vip_quest_id == vip.VipId) {
					findVip = (byte) vipList.Count;
				}

				vipList.Add (script);
			}
		}
		
		//心裁页码
		int count = transPage.childCount;
		pages = new List<UISprite> ();
		for (int i = 0; i < count; i++) {
			pages.Add (transPage.GetChild (i).gameObject.GetComponent<UISprite> ());
		}
		// Dots are sorted by GameObject name so that dot i lines up with page i regardless of
		// child order.
		pages.Sort (SortByName);
		
		// A vipLvl equal to the page count is lowered by one, e.g. 10 pages and level 10 give 9.
		// That value is used as the recharge config key and as the fallback page index.
		if (vipLvl == vipList.Count) {
			vipLvl--;
		}
		vipRecharge.Vip = VipManager.instance.Configs [vipLvl];
		
		if (findVip != 0xff) {
			SetPage (findVip);
			switchPage (findVip, false);
		} else {
			SetPage (vipLvl);
			switchPage (vipLvl, false);			
		}
	}
	
	private void OnRecharge()
	{
		OnBack ();
		SceneManager.Instance.Recharge ();
	}
	
	void SetPage (int page)
	{
		// The first call only highlights a dot and marks IsCurrentVip. Later calls move the
		// highlight only when both indices are within the dots; otherwise nothing changes.
		if (currentVipIndex == -1) {
			currentVipIndex = page;
			SetPageSpriteFrame (pages [currentVipIndex].gameObject, true);
			vipList [page].IsCurrentVip = true;
		} else if (currentVipIndex < pages.Count && page < pages.Count) {
			SetPageSpriteFrame (pages [currentVipIndex].gameObject, false);
			SetPageSpriteFrame (pages [page].gameObject, true);
			currentVipIndex = page;
		}
	}
	
	private void SetPageSpriteFrame(GameObject page, bool play)
	{
		// Tweens are added on first use. Play(true) runs from scale 24 to 40 and from white to
		// yellow, and Play(false) runs back.
		TweenScale tscale = page.GetComponent<TweenScale>();
		if (tscale == null) {
			tscale = page.AddComponent<TweenScale>();
			tscale.from = pMin;
			tscale.to = pMax;
			tscale.duration = 0.5f;
		}
		
		TweenColor tcolor = page.GetComponent<TweenColor>();
		if (tcolor == null) {
			tcolor = page.gameObject.AddComponent<TweenColor>();
			tcolor.from = Color.white;
			tcolor.to = yellow;
			tcolor.duration = 0.5f;
		}
		
		tcolor.Play(play);
		tscale.Play(play);
	}
	
	public void endDrag (int pageIndex, bool forward)
	{
		// A drag moves one page forward or back from pageIndex and is ignored past either end.
		int cIndex = pageIndex + (forward ? 1 : -1);
		if (cIndex >= 0 && cIndex < vipList.Count) {
			switchPage (cIndex, true);
			SetPage (cIndex);			
		}
	}
	
	/// <summary>
	/// Each page is 1100 units wide. With p false the panel jumps to -index*1100 and the clip range
	/// shifts the opposite way, e.g. index 3 puts it at -3300 with clip x 3300. With p true it
	/// springs to the same x at strength 15 and marks the entry on arrival.
	/// </summary>
	private void switchPage (int pageIndex, bool p)
	{
		if (!p) {
			Vector4 v = panel.clipRange;
			Vector3 v3 = panel.transform.localPosition;
			v3.x = - pageIndex * 1100;
			panel.transform.localPosition = v3;
			v.x = pageIndex * 1100;
			panel.clipRange = v;	
		} else  {
			if(pageIndex < pages.Count)
			{
				Vector3 localPosition = panel.transform.localPosition;
				localPosition.x = -pageIndex * 1100;
				SpringPanel.Begin (panel.gameObject, localPosition, 15).onFinished = MyDelegateFunc;
			}
		}
	}
	
	/// <summary>
	/// Runs when the spring finishes, so it reads the currentVipIndex that SetPage set just after
	/// switchPage began the move.
	/// </summary>
	public void MyDelegateFunc ()
	{
		vipList [currentVipIndex].IsCurrentVip = true;
	}
	
	public static int SortByName (UISprite a, UISprite b)
	{
		return string.Compare (a.name, b.name);
	}
	
	public void  UpdatePlayerProperty (Property p, System.Object value)
	{
		// Each detail script gets the new quest id, and each that reports IsCanAeecpt moves the
		// view to its page, so the last such one wins. With none, the view falls back to the
		// vipLvl page unless it is already current.
		if(p == Property.vip_quest_id)
		{
			int quest_id = Convert.ToInt32(value);
			bool find = false;
			if (vipList != null) {
				foreach (VipFunctionDetailInfoScript script in vipList) {
					script.Vip_Quset_Id = quest_id;
					if (script.IsCanAeecpt) {
						switchPage (script.Vip_Page_Index, true);
						SetPage (script.Vip_Page_Index);
						find = true;
					}
				}
			}
			if (!find) {
				int vipLV = Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.vipLvl));
				if (currentVipIndex != vipLV) {
					SetPage (vipLV);
					switchPage (vipLV, true);
				}
			}
		} else if (p == Property.vipLvl) {
			// A vipLvl change only swaps the recharge config; the pages stay as built.
			byte vipLv = Convert.ToByte (value);
			vipRecharge.Vip = VipManager.instance.Configs [vipLv];
		}
	}
	
	private void OnOldVipReward()
	{
		// Jumps to the first page whose entry can be accepted and hides the old reward button; if
		// none can be accepted, nothing happens.
		foreach (VipFunctionDetailInfoScript script in vipList) {
			if (script.IsCanAeecpt) {
				switchPage (script.Vip_Page_Index, true);
				SetPage (script.Vip_Page_Index);
				Utils.SetActive(buttonOldRewardBox, false);
				break;
			}
		}
	}
}
