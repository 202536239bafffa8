/*
 * Lists the fight logs assigned to ListLog, choosing the row prefab and header by the static
 * typeFight, which must be set before the assignment. Type 3 shows the player's own tally with
 * BattleCrossRecordSelfItemTop rows. Type 4 uses the same rows without a tally. Any other value
 * uses BattleCrossRecordSelfItemScript rows. Each row gets this script as its parent so it can
 * close the list.
 */
using System;
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.switchScene;

public class BattleCrossRecordSelfScript : SceneViewer {

	public UILabel winNum,loseNum,topTitle,menuTitle;
	private GameObject listLogItem;
	private long userLongId;
	public GameObject btnBack;//返回按钮
    /// <summary>
    /// Static, so one value is shared by every instance and persists between openings.
    /// </summary>
    public static int typeFight = 0;//战斗模式
	public GameObject grid;
	private BattleCrossRecordSelfItemScript battleCrossRecordSelfItem;
	private BattleCrossRecordSelfItemTop battleCrossRecordSelfItemTop;
	private List<NewCrossServerKingsFightLogResponse> listLog;
	private List<MonoBehaviour> listInfos;

    public List<NewCrossServerKingsFightLogResponse> ListLog
    {
        get {
            return listLog;
        }
        set {
            listLog = value;
            Init();
        }
    }

	private void Init() {
		if (listLog != null)
        {
            // Read again on every Init, so the win and loss counts use the current player's id.
            userLongId = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.user_long_id));
            if (typeFight == 3)
            {
				winNum.text = Convert.ToString(GetWinNum());
				loseNum.text = Convert.ToString(GetLoseNum());
				topTitle.text = "我的战绩";
				menuTitle.text = "场次                      对战玩家              (我方)胜/败";
				for (int i = 0; i < listLog.Count; i++)
				{
					battleCrossRecordSelfItemTop = Utils.getInst(grid, PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSENEMERECORDTOP)).GetComponent<BattleCrossRecordSelfItemTop>();
					battleCrossRecordSelfItemTop.Responce = listLog[i];
					battleCrossRecordSelfItemTop.MParnt = this;
				}
            }
			else if(typeFight == 4)
			{
				winNum.text = string.Empty;
				loseNum.text = string.Empty;
				menuTitle.text = "场次                    对战玩家                     胜/败";
				for (int k = 0; k < listLog.Count; k++)
				{
					battleCrossRecordSelfItemTop = Utils.getInst(grid, PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSENEMERECORDTOP)).GetComponent<BattleCrossRecordSelfItemTop>();
					battleCrossRecordSelfItemTop.Responce = listLog[k];
					battleCrossRecordSelfItemTop.MParnt = this;
				}
			}
			else
			{
				// Rows are added under grid on each assignment.
				for (int j = 0; j < listLog.Count; j++)
				{
					battleCrossRecordSelfItem = Utils.getInst(grid, PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSSELFLOG)).GetComponent<BattleCrossRecordSelfItemScript>();
					battleCrossRecordSelfItem.Responce = listLog[j];
					battleCrossRecordSelfItem.MParnt = this;
				}
			}
		}
	}

	/// <summary>
	/// A win is a log where the player is the challenger with state 1 or the target with state 2;
	/// GetLoseNum counts the mirror cases. For example, one log as challenger with state 1 plus one
	/// as target with state 1 gives 1 win and 1 loss.
	/// </summary>
	private int GetWinNum()
	{
		int winNum = 0;
		for (int i = 0; i < listLog.Count; i++)
		{
			if(listLog[i].User_id == userLongId && listLog[i].State == 1)
			{
				winNum++;
			}
			if(listLog[i].Target_user_id == userLongId && listLog[i].State == 2)
			{
				winNum++;
			}
		}
		return winNum;
	}

	private int GetLoseNum()
	{
		int loseNum = 0;
		for (int i = 0; i < listLog.Count; i++)
		{
			if(listLog[i].User_id == userLongId && listLog[i].State == 2)
			{
				loseNum++;
			}
			if(listLog[i].Target_user_id == userLongId && listLog[i].State == 1)
			{
				loseNum++;
			}
		}
		return loseNum;
	}

    void OnExit()
    {
        //用于刷新上轮王者挑战报名界面挑战状态
        SceneViewer sv = global::SceneManager.Instance.getSceneViewer(UISystem.BATTLECROSSFIGHTTABLE);
        if (sv != null)
        {
            Utils.SetActive(sv.gameObject, true);
        }
        OnBack();
    }

	//帮助
	void OnHelp(){
	// Help opens only while the bracket table that this list came from is there.
	if (global::SceneManager.Instance.getSceneViewer(UISystem.BATTLECROSSFIGHTTABLE) == null) return;
	
	// Help opens only if this scene's SceneItem has non-empty help text.
	SceneItem sceneInfo = SceneSwitchManager.instance.GetSceneItem(SceneId);
	if (!string.IsNullOrEmpty(sceneInfo.Help))
	{
		HelpViewer hv = this.SceneManager.loadScene<HelpViewer>(UISystem.HELP);
        hv.ClostAsk();
		hv.HelpText = sceneInfo.Help;
	}
	}
}
