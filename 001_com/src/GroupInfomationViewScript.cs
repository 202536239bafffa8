using UnityEngine;
using com.think.messages;

/// <summary>
/// 信息视图类
/// </summary>
public class GroupInfomationViewScript : MonoBehaviour {
   
	/// <summary>
    /// 道具图标 
    /// </summary>
	public UISprite spriteItemIcon;

    /// <summary>
    /// 道具名称
    /// </summary>
	public UILabel labelItemName;

	/// <summary>
    /// 道具概率
    /// </summary>
	public UILabel labelItemRate;

    /// <summary>
    /// 战斗奖励
    /// </summary>
	public UILabel labelAward;   

    /// <summary>
    /// 副本名称
    /// </summary>
    public UILabel labelName;

    /// <summary>
    /// 人数 
    /// </summary>
    public UILabel labelMin;

    /// <summary>
    /// 最大连胜
    /// </summary>
    public UILabel labelMaxWinStreak; 

    /// <summary>
    /// 敌将数量
    /// </summary>
    public UILabel labelEnemieSize;

    /// <summary>
    /// 概率列表
    /// </summary>
    private string[] RATES = { "(小概率)", "(大概率)", "(很高概率)" };
	
    /// <summary>
    /// 信息响应对象
    /// </summary>
    private Player_GVE_InfoListResponse response;

    /// <summary>
    /// 信息响应对象
    /// </summary>
    public Player_GVE_InfoListResponse Response
    {
        // Setting Response redraws at once; a null value throws in Init.
        get { return response; }
        set 
        { 
            response = value;
            Init();
        }
    }

    /// <summary>
    ///  初始化面板信息
    /// </summary>
    void Init()
    {
        labelName.text = response.Name + " Lv" + response.Lvl;
        labelMin.text = string.Empty + response.Min_people;
        labelMaxWinStreak.text = string.Empty + response.Max_winningStreak;
        labelAward.text = string.Empty + response.Exploit + "军功";
        labelEnemieSize.text = string.Empty + response.Target_people;
        // Item labels change only when an item name is given, so a response without one keeps the
        // previous item's text.
        if (response.ItemName != null)
        {          
            labelItemName.text = response.ItemName;
            // Probability indexes RATES, so it must be 0, 1 or 2; any other value throws.
            labelItemRate.text = RATES[response.Probability];
        }
    }
}
