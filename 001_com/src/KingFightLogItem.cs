/*
 * One line in the champion's fight history. It shows the fight name and the champion's opponent,
 * and OnLookLog requests that fight's replay.
 */
using UnityEngine;
using com.think.messages;

public class KingFightLogItem : MonoBehaviour {
    public UILabel mLabelFightName;//结果
    public UILabel mLabelTargetName;//对手名称
    /// <summary>
    /// Static; BattleCrossFightTableViewScript sets it to the champion's id before assigning each
    /// Response.
    /// </summary>
    public static long kingLongId = 0;//显示玩家的龙Id
	/// <summary>
	/// 左右两方的父类
	/// </summary>
    private BattleCrossFightTableViewScript mParent;
    public BattleCrossFightTableViewScript MParent
    {
        get { return mParent; }
        set { mParent = value; }
    }
    private NewCrossServerKingsFightLogResponse response;
    public NewCrossServerKingsFightLogResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        if (response != null)
        {
            // If the champion was the challenger the target's name is shown, otherwise the
            // challenger's.
            if (response.User_id == kingLongId)
            {
                mLabelTargetName.text = response.Target_name;
            }
            else
            {
                mLabelTargetName.text = response.User_name;
            }
            mLabelFightName.text = response.Fight_name;
        }
    }
	/// <summary>
	/// 点击查看战斗精彩瞬间按钮
	/// </summary>
    private void OnLookLog()
    {
        RequestFactory.SendNewCrossServerKingsFightRequest(6, -1, -1, response.Fight_id, -1, null);
		// GameCache.IsLockFightResult is set only when viewer 60912 exists and gets hidden.
		SceneViewer sv = SceneManager.Instance.getSceneViewer (60912);
		if (sv != null)
        {
            Utils.SetActive(sv.gameObject, false);
            GameCache.IsLockFightResult = true;
        }
       
    }




}
