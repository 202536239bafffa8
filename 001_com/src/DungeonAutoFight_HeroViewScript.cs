/*
 * Adapts the sweep view to a list of enemy generals: a run goes through every fightable enemy in
 * EnemyList, one boss-fight request at a time, instead of a count chosen by press type. Each
 * request targets enemyList[0]. When a result arrives, SetFightInfo removes the general whose id
 * matches and redraws labelMonster, and the base FResponse setter then calls SendAutoFihgt again.
 * The loop ends when tokens run out or the list is empty. Bag-full and token-shortage cases stop
 * for a dialog whose named callback resumes or diverts the run.
 */
using System.Collections.Generic;
using System.Text;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;

public class DungeonAutoFight_HeroViewScript : DungeonAutoFightViewScript
{
	[SerializeField]
	public UILabel labelMonster;
	public int DungeonId { get; set;}
	public int CurrentDungeonMapId{ get; set;}
	private bool isAutoSellItem= false;
	public UICheckbox boxAutoSell;
	private string cE = "[-]";
	/// <summary>
	/// Runs after the base awake so the hero tip text and the taller result area (lineH 530)
	/// replace the base values.
	/// </summary>
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		fightInitTip = "扫荡对象";
		lineH = 530;
	}
    /// <summary>
    /// Asks for the personal package when it is missing or empty, since SendAutoFihgt compares its
    /// bag count against the cap.
    /// </summary>
    protected override void _OnStart() {
        base._OnStart();
        if (PackageManager.instance.piPack == null || PackageManager.instance.piPack.Bags.Count == 0)
        {
            RequestFactory.GetPackageOperation((byte)EPackOperationType.PERSONAL, 0, 0, 0, -1);
        }
    }
	public string TitleName {
		set {
			labelTitle.text = value;
		}
	}

	private List<DungeonNormalItemScript> enemyList;
	/// <summary>
	/// Keeps only items whose ModeResponse says IsCanFight; the label is refreshed only when at
	/// least one remains, so an all-locked list leaves the old text in place.
	/// </summary>
	public List<DungeonNormalItemScript> EnemyList {  
		set {
			enemyList = new List<DungeonNormalItemScript>();
			List<DungeonNormalItemScript> list = value;
			foreach(DungeonNormalItemScript dns in list){
				if (dns.ModeResponse != null && dns.ModeResponse.IsCanFight) {
					enemyList.Add(dns);
				}	
			}
			if(enemyList.Count > 0){
				SetEnemyListInfo();
			}
		}
	}

	/// <summary>
	/// Flips the auto-sell flag on each checkbox event.
	/// </summary>
	void OnAutoSell () {
		isAutoSellItem = !isAutoSellItem;
	}

	/// <summary>
	/// Parameterless handler: unlike the base, the run size comes from the enemy list, not from the
	/// press type.
	/// </summary>
	void OnAutoFight () {
		if(!isStartFight){
			int token = System.Convert.ToInt32(PlayerManager.instance.GetProperty (Property.token));
			if(enemyList!=null&&enemyList.Count>0){
				CanAutoFight(token);
			}else{
				SceneManager.AddTips("木有可扫荡的英雄副本");
			}
		}
	}

	/// <summary>
	/// Three cases. Tokens cover every enemy: start at once. Fewer tokens: set fightNum to token
	/// and ask through a dialog that names SendPartialAutoFihgt. Zero tokens: offer to buy.
	/// Example: 3 enemies with 2 tokens take the middle branch.
	/// </summary>
	protected override void CanAutoFight(int token) {
		if(token > 0){//有余额~
			if(token >= enemyList.Count){//有余额扫荡全部
				fightNum = enemyList.Count;
				isStartFight = true;
				// Called directly, so the tip advances at once and then repeats every 0.2 s.
				UpdateFightTip();
				foreach (UIButtonEventScript s in buttons){
					s.setState(false);
				}
				SendAutoFihgt();
			}else{
				fightNum = token;
				DialogManager.instance.OpenDialog("您的军令不足以扫荡全部精英副本，确认继续？",gameObject,"SendPartialAutoFihgt","CancelAutoFihgt");
				// Also lights a button on the hero level view when that viewer is found.
				HerolLevelView heroLevelView = SceneManager.Instance.getSceneViewer<HerolLevelView> (60022);
				if(heroLevelView != null)
				{
                    heroLevelView.OpenButButtonLight();
				}
			}
		}else{//余额为0~请购肥令~
			DialogManager.instance.OpenDialog("您的军令为0，是否购买军令，确认继续？",gameObject,"SendBuyToke","CancelAutoFihgt");
		}
	}

	private void SendBuyToke(){
		RequestFactory.SendBuyRequest((byte)EBuyType.TOKEN, 0);
	}

	private void SendPartialAutoFihgt(){
		isStartFight = true;
		UpdateFightTip();
		foreach (UIButtonEventScript s in buttons){
			s.setState(false);
		}
		SendAutoFihgt();
	}

	/// <summary>
	/// Reads the live token property on every step, so the run stops once it reaches 0 even if
	/// enemies remain. Example: 3 enemies with 5 tokens send three requests, and the fourth call
	/// finds an empty list and ends.
	/// </summary>
	protected override void SendAutoFihgt() {
		int token = System.Convert.ToInt32(PlayerManager.instance.GetProperty (Property.token));
		if(token>0&&enemyList.Count>0){
			int bagNum = 0;
			if (PackageManager.instance.piPack != null) bagNum = PackageManager.instance.piPack.Bags.Count;
			// A full bag passes only with auto-sell on; the request also carries isAutoSellItem.
			if( bagNum < PackageManager.PlayerBagUnLoackMaxNum || isAutoSellItem){
				RequestFactory.GetBossDungeonRequest((byte)EDungeonOperationType.BOSS_FIGHT, DungeonId, CurrentDungeonMapId, enemyList[0].ModeResponse.General_id, false,0,isAutoSellItem);
			}else{
				DialogManager.instance.OpenDialog("背包已满，继续扫荡将自动出售所获得物品，确认继续？", gameObject, "SendAutoFihgt2", "CancelAutoFihgt");
			}
		}else{
			EndAutoFight();
		}
	}

	/// <summary>
	/// Confirm path of the bag-full dialog: turns auto-sell on, ticks the checkbox to match, and
	/// sends the request the loop was waiting on.
	/// </summary>
	private void SendAutoFihgt2(){
		boxAutoSell.isChecked = true;
		isAutoSellItem = true;
		RequestFactory.GetBossDungeonRequest((byte)EDungeonOperationType.BOSS_FIGHT, DungeonId, CurrentDungeonMapId, enemyList[0].ModeResponse.General_id, false,0,isAutoSellItem);
	}

	/// <summary>
	/// Runs the base text update first, then drops the fought general. The break is needed because
	/// removing during foreach would make the next loop step throw.
	/// </summary>
	protected override void SetFightInfo(DungeonFightResponse df){
		base.SetFightInfo (df);
		foreach(DungeonNormalItemScript dn in enemyList){
			if(dn.ModeResponse.General_id == df.Id){
				enemyList.Remove(dn);
				SetEnemyListInfo();
				break;
			}
		}
	}

	/// <summary>
	/// Each name is followed by cE and a line break.
	/// </summary>
	private void SetEnemyListInfo(){
		StringBuilder sB = new StringBuilder();
		foreach(DungeonNormalItemScript dn in enemyList){
			sB.Append(dn.ModeResponse.GeneralName).Append(cE).Append(dL2);
		}
		labelMonster.text = sB.ToString();
	}
}
