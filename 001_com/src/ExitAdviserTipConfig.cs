/// <summary>
/// 活动顾问 的tip 信息的Item
/// </summary>
public class ExitAdviserTipConfigItem
{
    /// <summary>
    /// Items are listed in ascending adviserQianDaoCount order; the code picks the first threshold
    /// the player has not yet reached.
    /// </summary>
    public string adviserName
    {
        get;
        set;
    }
    /// <summary>
    /// 贴图
    /// </summary>
    /// <returns></returns>
    public int adviserImage
    {
        get;
        set;
    }
    public int adviserQianDaoCount
    {
        get;
        set;
    }
}
/// <summary>
/// 台词
/// </summary>
public class ExitAdviserTipTextConfigItem
{
    /// <summary>
    /// The number of days left that this tip is for. The last entry in the list serves as the
    /// fallback.
    /// </summary>
    public int days
    {
        get;
        set;
    }
    public string templete
    {
        get;
        set;
    }
}

/// <summary>
/// 退出配置
/// </summary>
public class ExitAdviserTipConfig
{
    public string version
    {
        get;
        set;
    }
    /// <summary>
    /// 活动顾问 信息
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.List<ExitAdviserTipConfigItem> adviserTipConfigs
    {
        get;
        set;
    }
    /// <summary>
    /// 活动顾问 的tip 信息
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.List<ExitAdviserTipTextConfigItem> adviserTipTextConfigs
    {
        get;
        set;
    }
    /// <summary>
    /// 退出荣誉奖励
    /// </summary>
    /// <returns></returns>
    public string exitAwardVipLv
    {
        get;
        set;
    }
    /// <summary>
    /// 退出荣誉奖励
    /// </summary>
    /// <returns></returns>
    public string exitAwardNum
    {
        get;
        set;
    }
    /// <summary>
    /// 器退出详细书名
    /// </summary>
    /// <returns></returns>
    public string exitAwardInfo
    {
        get;
        set;
    }
}
