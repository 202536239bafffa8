/*
 * Keeps the game client's process-wide state in four classes. GameCache holds session data in
 * public static fields for other code to set, and fills its name and colour tables from JSON
 * resources the first time they are read while empty. GameInfo is a singleton. The first read of
 * any of its properties pulls the host app's version and channel settings through static calls on
 * an Android Java class, and every later read returns the cached fields, even after a failed read.
 * GameEvent and Param only hold numeric ids and string tables that other code looks up.
 */
using System;
using System.Collections.Generic;
using com.think.messages;
using UnityEngine;
using LitJson;

/// <summary>
/// Only static members are meant to be used here, since the private constructor stops other code
/// from creating instances. Every value therefore lives for the whole process and is shared by all
/// callers.
/// </summary>
public class GameCache
{
    private GameCache()
    {
    }

    #region Session and scene cache
    /// <summary>
    /// Fields in this region start at their type defaults (0, false or null) and are assigned by
    /// other code. Nothing in this class clears them, so a value stays until it is overwritten.
    /// </summary>
    public static int currentAdviserImageId;
    public static int lastestGuideId;
    public static PlayerRecruitGeneralResponse RecruitGeneralList;
    public static MorrowAwardListResponse MorrowAward;
    public static MyFriendsResponse FriendResponse;
    public static bool isFirstBloodyBattle;
    public static BloodyBattleCheckpointResponse currentBloodBattlePoint;
    public static BloodyBattleResponse BloodyBattle;
    public static int bloodBattleFightLogId;
    public static string userName;
    public static string userPassword;
    public static int server_id;
    public static ServerResponse sResponse;
    public static BossDungeonRequest saveDugeon;
    public static BossFightMenuResponse bossFightMenuResponse;
    public static BossFightSynopsisListResponse bossFightSynopsisListResponse;
    public static BossFightPeopleNumberResponse bossFightPeopleNumberResponse;
    public static int playerUserid;
    public static int accountId;
    public static PlayerCityResponse playerCities;
    public static LegionFightResponse legionFightResponse;
    public static PlayerFightResponse fightResp;
    public static int[] cachedSceneInfoFromTask;
    public static DungeonMapResponse dungeonMapResponse;
    public static int dungeonMapID;
    public static int CurrentDungeonId;
    public static int upgradeItemId;
    public static int upgradeGeneralId;
    public static bool saveSimpleMode;
    public static int dungeonTargerId;
    public static PlayerStrategyListResponse playerStrategy;
    public static Player_GVE_InfoListResponse gveInfoResponse;
    #endregion

#region UpGradeInfo near the 2.5 version
    public static readonly bool IsNewDungeon = true;
    static public bool IsAddCountryTip = false;
    /// <summary>
    /// readonly fixes only the array reference. All 30 elements start false and can still be set by
    /// any code, and an index outside 0–29 throws IndexOutOfRangeException.
    /// </summary>
    static public readonly bool[] IsCheckMap = new bool[30];

    public static readonly string message = "主公,咱的网络不给力,请重新登录";

    /// <summary>
    /// Seeds SceneNavipaneIndexs with index 0 under key 60002. The dictionary is declared further
    /// down, but static field initializers run before any static method can be called, so it exists
    /// here. Dictionary.Add throws ArgumentException when the key is already present, so a second
    /// call in the same run fails unless the entry was removed first.
    /// </summary>
    static public void setDefaultNavipaneIndex()
    {
        SceneNavipaneIndexs.Add(60002, 0);
    }

    #endregion

    #region Save Data in the device

    //在客户端保存的临时数据

    public const string PLAYER_PREFS_GENERAL_ID = "sixsecgeneralid";

    public static int tempCountryId = 0;

    /// <summary>
    /// Key names for values stored on the device. Of these and PLAYER_PREFS_GENERAL_ID, only
    /// PLAYER_PREFS_GENERAL_ID is passed to PlayerPrefs within this class, by FirstGeneralId.
    /// </summary>
    static public readonly string DUNGEON_MODE = "dungeonMode";
    public static readonly string USER_NAME_KEY = "user";
    public static readonly string PASS_WORD_KEY = "password";
    public static readonly string SAVE_SERVER_URL = "sUrl";
    public static readonly string PLAYER_USER_ID = "roleId";
    public static readonly string GUIDE_ID = "guideId";
    public static readonly string AUDIO_SETTING = "audioSetting";
    public static readonly string SCENE_TABLE_SCELE = "sceneIdSceleIndex";
    public static readonly string BOSS_AUTO_FIGHT = "bossAutoFight";
    public static readonly string SEND_INSTALLED_APP = "installApp";

    static public readonly string KEY_GENERAL_BORROW = "borrowGeneral";

    /// <summary>
    /// Kept as strings, so "08" and "09" keep their leading zero when used to build names.
    /// </summary>
    static public readonly string[] bannerName = { "10", "08", "09" };

    //一个临时保存购买的时候操作的tag.该tag用于完成同一页面上的不同按钮中的某几个的购买的流程的状态机参数
    public static int Save_Function_Id = 0;

    //是否不再显示 天降鸿禧的tip
    public static bool IsSaveNoTipTurntable = false;


    //用于保存一次性信息--是否是首次显示成文礼包的界面
    public static bool IsFirstRole = false;
    #endregion


    public static int cachedGold = 40;

    /// <summary>
    /// Backing field for FirstGeneralId, where 0 also stands for not yet read.
    /// </summary>
    private static int mFirstGeneralId = 0;

    /// <summary>
    /// Reads PlayerPrefs under PLAYER_PREFS_GENERAL_ID and caches the result. If 7 is stored, the
    /// first access reads it and later ones return the field. Because 0 means both not loaded and
    /// the default for a missing key, a missing key or a stored 0 is read again from PlayerPrefs on
    /// every access. After a nonzero id is cached, later writes to PlayerPrefs are not seen here.
    /// </summary>
    public static int FirstGeneralId
    {
        get
        {
            if (mFirstGeneralId == 0)
            {
                mFirstGeneralId = PlayerPrefs.GetInt(PLAYER_PREFS_GENERAL_ID, 0);
            }
            return mFirstGeneralId;
        }
    }

    //页签面版的记忆选项.用于存储页面的页签记忆选项
    public static Dictionary<int, byte> SceneNavipaneIndexs
        = new Dictionary<int, byte>();

    //端游图地区中的功能开放特效保存用户已播的变量
    public static int plunder_map_id = -1;
    /// <summary>
    /// Like plunder_map_id, these start at -1 rather than 0, so readers should take -1 as no value
    /// set.
    /// </summary>
    public static int plunder_user_id = -1;
    public static int materialId = -1;

    //玩家是否曾经有过角色
    public static bool hasOldAccount = false;

    public static int cultureCheckboxIndex = 0;

    public static string installedapp = null;
    public static bool IsLockFightResult = false;

    /// <summary>
    /// Backed by byte, so a byte from elsewhere can be cast straight to it. Values other than 0, 1
    /// and 2 cast without error but match none of the named members.
    /// </summary>
    public enum ClientUpdateState : byte
    {
        DONT = 0,       //不用更新
        NEED = 1,       //可以选择更新
        MUST = 2,       //必须强制更新
    }

    /// <summary>
    /// Starts at DONT with an empty URL until other code assigns both.
    /// </summary>
    public static ClientUpdateState clientUpdateState = ClientUpdateState.DONT;
    public static string clientUpdateUrl = string.Empty;

    //该版本需要的通用响应都和1-0-1版本相同，只有GeneralResponse变动．所以用GeneralVersion进行常规区分即可．
    //NOTE: GeneralVersion是整数，从1开始递增
    public static short generalVersion = 2;

    //音乐是否开启
    public static bool playAduio = true;

    /// <summary>
    /// Each list is created once and shared, so callers add to the same instances. Within this
    /// class entries are only ever added, never removed.
    /// </summary>
    public static List<AwardMenuResponse> awards = new List<AwardMenuResponse>();
    public static List<ShortMsgResponse> shortMsgs = new List<ShortMsgResponse>();
    /// <summary>
    /// Auto-properties start at false or null and hold whatever other code last assigned.
    /// </summary>
    public static bool IsInGame
    {
        get;
        set;
    }

    public static ClanFightMapResponse FightMapResponse
    {
        get;
        set;
    }

    public static ClanFightPlayerBuffListResponse FightBuffList
    {
        get;
        set;
    }

    public static ClanfightPointInsideResponse ClanPointFightResponse
    {
        get;
        set;
    }

    /// <summary>
    /// Appends every entry of responses.ShortMsgResponseList to shortMsgs in list order, with no
    /// check for entries already held, so passing the same list twice stores each message twice. A
    /// null responses argument throws NullReferenceException before anything is added.
    /// </summary>
    public static void AddMessages(ShortMsgListResponse responses)
    {
        foreach (ShortMsgResponse res in responses.ShortMsgResponseList)
        {
            shortMsgs.Add(res);
        }
    }

    /// <summary>
    /// Single-entry form of AddMessages, appending to the end of shortMsgs with no check for
    /// duplicates.
    /// </summary>
    public static void AddMessage(ShortMsgResponse response)
    {
        shortMsgs.Add(response);
    }

    #region 获取英雄属性名称映射
    /// <summary>
    /// Runs loadPropertyNameXML whenever this table is empty, then returns the live dictionary
    /// itself.
    /// </summary>
    public static Dictionary<byte, string> PropertiesGeneralNameMapping
    {
        get
        {
            if (propertiesGeneralNameMapping.Count == 0)
            {
                loadPropertyNameXML();
            }
            return propertiesGeneralNameMapping;
        }
    }

    /// <summary>
    /// Filled lazily: a read while the table is empty runs loadPropertyNameXML. If the resource is
    /// missing, the table stays empty and every later read tries the load again.
    /// </summary>
    public static Dictionary<byte, string> PropertiesNameMapping
    {
        get
        {
            if (propertiesNameMapping.Count == 0)
            {
                loadPropertyNameXML();
            }
            return propertiesNameMapping;
        }
    }

    /// <summary>
    /// Keyed by the byte id from the JSON. The getters hand out these same dictionary objects, so a
    /// change made by any caller is seen by all later readers.
    /// </summary>
    private static Dictionary<byte, string> propertiesGeneralNameMapping
        = new Dictionary<byte, string>();
    private static Dictionary<byte, string> propertiesNameMapping
        = new Dictionary<byte, string>();

    /// <summary>
    /// 升级颜色对应表
    /// </summary>
    private static Dictionary<byte, string> upgradeColorsMapping
        = new Dictionary<byte, string>();

    /// <summary>
    /// Fills propertiesNameMapping from the TextAsset at Resources path json/property-item-mapping.
    /// The text must hold a "property" array whose elements have "id" and "name"; for example
    /// {"property":[{"id":3,"name":"x"}]} maps 3 to "x". Because of the early return on a non-empty
    /// table, repeat calls do nothing.
    /// </summary>
    public static void loadPropertyNameXML()
    {
        if (propertiesNameMapping.Count != 0)
            return;
        // The as cast yields null both when no asset is found and when the asset is some other
        // type. In either case the method leaves the table unchanged.
        TextAsset content = Resources.Load("json/property-item-mapping") as TextAsset;

        if (content != null)
        {
            JsonData itemMapping = JsonMapper.ToObject(content.text);
            JsonData propertyJson = itemMapping["property"];

            int jsonCount = propertyJson.Count;

            for (int i = 0; i < jsonCount; i++)
            {
                // byte.Parse accepts only 0–255. An id such as 300, or a non-numeric one, throws
                // out of this method uncaught, and the rows added so far stay. Since the table is
                // then non-empty, later calls return early without reading the rest.
                byte propId = byte.Parse(propertyJson[i]["id"].ToString());
                string propName = propertyJson[i]["name"].ToString();

                // Add throws ArgumentException on a repeated id, so each id must appear only once
                // in the JSON.
                propertiesNameMapping.Add(propId, propName);
            }

            // Drops the parsed tree once its rows have been read into the dictionary, which is the
            // only place the data is kept.
            itemMapping.Clear();
            itemMapping = null;

            content = null;
        }
    }

    /// <summary>
    /// Same lazy pattern as PropertiesNameMapping, backed by loadUpgradeColorsXML.
    /// </summary>
    public static Dictionary<byte, string> UpgradeColorsMapping
    {
        get
        {
            if (upgradeColorsMapping.Count == 0)
            {
                loadUpgradeColorsXML();
            }

            return upgradeColorsMapping;
        }
    }

    /// <summary>
    /// Reads json/EquipUpgradeColorsMapping, expecting a "colors" array of objects with "colorType"
    /// (parsed as a byte) and "colorStr" (kept as text).
    /// {"colors":[{"colorType":2,"colorStr":"s"}]} maps 2 to "s". The rules of loadPropertyNameXML
    /// apply here too: an out-of-range or repeated colorType throws and leaves a partly filled,
    /// non-empty table that is never reloaded.
    /// </summary>
    public static void loadUpgradeColorsXML()
    {
        if (upgradeColorsMapping.Count != 0)
        {
            return;
        }

        TextAsset content = Resources.Load("json/EquipUpgradeColorsMapping") as TextAsset;

        if (content != null)
        {
            JsonData json = JsonMapper.ToObject(content.text);
            JsonData colorsJson = json["colors"];

            int jsonCount = colorsJson.Count;

            for (int i = 0; i < jsonCount; i++)
            {
                byte colorType = byte.Parse(colorsJson[i]["colorType"].ToString());
                string colorStr = colorsJson[i]["colorStr"].ToString();

                upgradeColorsMapping.Add(colorType, colorStr);
            }

            json.Clear();
            json = null;

            content = null;
        }
    }
    #endregion
}

/// <summary>
/// Holds event ids and EventBackName, the name of a callback method. The ids are mutable static
/// fields rather than const, so they cannot serve as switch case labels and any code can reassign
/// them.
/// </summary>
public class GameEvent
{
    public const string EventBackName = "OnEventBack";

    public GameEvent()
    {
    }

    /// <summary>
    /// The generic ids sit at 20000 and 29998–29999. Feature ids start at 30000 and are grouped in
    /// hundreds by area, as declared below.
    /// </summary>
    public static int Event_NONE = 20000;
    public static int Event_OK = 29998;
    public static int Event_CANCEL = 29999;

    //文礼加开关
    public static int Event_Cultrue = 30000;
    public static int Event_Cultrue_SAVE = 30001;
    public static int Event_Cultrue_CANCEL = 30002;

    public static int Event_City_Collection = 30100;
    public static int Event_City_Internal_Affairs = 30101;
    public static int Event_City_Military = 30102;
    public static int Event_City_Office = 30103;

    public static int Event_Barracks_Conscription =	30104;
    public static int Event_Barracks_YiBing	= 30105;

    public static int Event_Garin = 30106;
}

/// <summary>
/// Build and channel settings supplied by the host Android app. Every property below checks
/// isLoaded and, on the first read of any of them, runs loadInfo, which fills all the fields at
/// once.
/// </summary>
public class GameInfo
{
    private const string SDK_JAVA_CLASS = "com.think.game.sdk.SdkRoot";
    private const string METHOD_NAME = "getMetaData";
    private const string META_DATA_KEY = "thinkConfig";

    /// <summary>
    /// The login type, the first number of the host's thinkConfig; 1, the default, is the game's own account login.
    /// </summary>
    public enum SdkLoginType
    {
        NORMAL_LOGIN = 1,
        IOS_91_LOGIN = 2,
        FAST_GAME_LOGIN = 3,
        EXTEND_LOGIN = 4,
    }

    /// <summary>
    /// Channel numbers of SdkType that the scripts single out; 0 is the game's own channel.
    /// </summary>
    public enum SdkConst
    {
        SDK_HAIMA = 1099,
    }

    /// <summary>
    /// The sole instance, created when the class is first used.
    /// </summary>
    public static readonly GameInfo instance = new GameInfo();

    /// <summary>
    /// Set true at the end of loadInfo whether it succeeded or not. A failed load is therefore
    /// never retried, and the defaults below stay in effect for the rest of the run.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Defaults used when the host supplies no value or loadInfo fails before reaching a field.
    /// </summary>
    private byte mClientType = 11;
    private string mPublisher = "1";
    private string mClientVersion = "2.3.2";//执行程序的时候该值会从getVersionName读取.

    private int mSdkType = 0;

    private int mLoginType = 1;
    private int mPayType = 10;

    private int mLoginRequestType = 0;
    private bool mUseSdkExitUI = false;
    private bool mUserCenter = false;
    private bool mChangeUserAccount = false;
    private bool mStatisticsCreatePlayer = false;
    private bool mStaticsticsSelectGameServer = false;
    private bool mStaticsticsInGame = false;

    private GameInfo()
    {
    }

    /// <summary>
    /// Like every property that follows, it returns the cached field once loadInfo has run.
    /// </summary>
    public byte ClientType
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mClientType;
        }
    }

    public string Publisher
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mPublisher;
        }
    }

    public string ClientVersion
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mClientVersion;
        }
    }

    public int SdkType
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mSdkType;
        }
    }

    public int LoginType
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mLoginType;
        }
    }

    public int PayType
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }
            return mPayType;
        }
    }

    public int LoginRequestType
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mLoginRequestType;
        }
    }

    public bool UseSdkExitUI
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mUseSdkExitUI;
        }
    }

    public bool UserCenter
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mUserCenter;
        }
    }

    public bool ChangeUserAccount
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mChangeUserAccount;
        }
    }

    public bool StatisticsCreatePlayer
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mStatisticsCreatePlayer;
        }
    }

    public bool StaticsticsSelectGameServer
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mStaticsticsSelectGameServer;
        }
    }

    public bool StaticsticsInGame
    {
        get
        {
            if (!isLoaded)
            {
                loadInfo();
            }

            return mStaticsticsInGame;
        }
    }

    //非常规信息解析
    private void loadInfo()
    {
        // Loads everything in one pass: versionName through getVersionName, then publisher,
        // clientType, sdkType and thinkConfig through getMetaData. Any exception, from a Java call
        // or from parsing, jumps to the catch. Fields assigned before it keep their new values and
        // the rest keep their defaults.
        try
        {
            string strVersionName = getValue("getVersionName", "versionName");

            string strPublisher = getValue(METHOD_NAME, "publisher");
            string strClientType = getValue(METHOD_NAME, "clientType");
            string strSdkType = getValue(METHOD_NAME, "sdkType");

            //1.必要优先处理
            //2.正常情况下必要信息是存在的，若不存在,用默认值即可.

            if (!string.IsNullOrEmpty(strVersionName))
            {
                mClientVersion = strVersionName;
            }
            if (!string.IsNullOrEmpty(strPublisher))
            {
                // The first character of each of these metadata values is dropped before use. For
                // example, "a12" for clientType becomes the byte 12. A one-character clientType or
                // sdkType leaves an empty string, which Parse rejects with an exception.
                mPublisher = strPublisher.Substring(1);
            }
            if (!string.IsNullOrEmpty(strClientType))
            {
                // byte.Parse also throws when the number is above 255, as with "x300", which ends
                // the load with mSdkType and thinkConfig still at their defaults.
                mClientType = byte.Parse(strClientType.Substring(1));
            }
            if (!string.IsNullOrEmpty(strSdkType))
            {
                mSdkType = int.Parse(strSdkType.Substring(1));
            }

            string metaData = getValue(METHOD_NAME, META_DATA_KEY);
            if (!string.IsNullOrEmpty(metaData))
            {
                // thinkConfig is a dash-separated list of integers. "1-10-0-1-0-0-0-0-0" gives
                // LoginType 1, PayType 10, LoginRequestType 0 and UseSdkExitUI true, with the
                // other flags false. Any part above zero turns its flag on.
                string[] configNames = metaData.Split('-');
                int configSize = configNames.Length;
                int[] configValues = new int[configSize];

                for (int i = 0; i < configSize; i++)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric part. Because every
                    // part is converted before any field is assigned, such a list leaves all nine
                    // config fields at their defaults.
                    configValues[i] = Convert.ToInt32(configNames[i]);

                    Debug.Log("config[" + i + "]" + configNames[i]);
                }

                // Indices 0 to 8 are read in order, so a list with fewer than nine parts throws
                // IndexOutOfRangeException when it runs out, after the earlier fields were set.
                // Parts beyond the ninth are converted and then ignored.
                mLoginType = configValues[0];
                mPayType = configValues[1];
                mLoginRequestType = configValues[2];
                mUseSdkExitUI = configValues[3] > 0;
                mUserCenter = configValues[4] > 0;
                mChangeUserAccount = configValues[5] > 0;
                mStatisticsCreatePlayer = configValues[6] > 0;
                mStaticsticsSelectGameServer = configValues[7] > 0;
                mStaticsticsInGame = configValues[8] > 0;
            }

            Logger.Log("strVersionName=" + strVersionName + "/strPublisher=" + strPublisher
                + "/strClientType=" + strClientType + "/strSdkType=" + strSdkType
                + "/metaData=" + metaData);
        }
        catch (Exception e)
        {
            Debug.Log("load game info error " + e.Message);
        }

        isLoaded = true;
    }

    /// <summary>
    /// Opens the Java class by name, calls its static methodName with keyName as the only argument
    /// and returns the string result. The using block disposes the handle after each call, so each
    /// of the five calls in loadInfo opens its own.
    /// </summary>
    private string getValue(string methodName, string keyName)
    {
        using (AndroidJavaClass sdkRootClass = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            return sdkRootClass.CallStatic<string>(methodName, keyName);
        }
    }
}

/// <summary>
/// Param类是一个程序和参数系统化处理的组成部分
/// 1. 所有预定义参数和由与参数组成的C#字符串格式都包含在其中
/// </summary>
public class Param
{
    /// <summary>
    /// Only static members follow, so an instance made with this constructor carries no state.
    /// </summary>
    public Param()
    {
    }
    /**
     *  cdcontrol(cd控制类型) type(1:探险,2:征收,3:急速,4:屯营,5:修建,6:加建,7:组织征兵,8:建设保护,9:迁城,10:屯田,11:竞技,其他参考CdControlType)
    */
    public static readonly byte CD_TYPE_EXPEDITION_1 = 1;	//探险,
    /// <summary>
    /// All of Param's fields are static readonly rather than const. They are set when the type is
    /// initialized and cannot be used as switch case labels or in other constant expressions.
    /// </summary>
    public static readonly byte CD_TYPE_COLLECTION_2 = 2;	//征收,
    public static readonly byte CD_TYPE_RAPID_3 = 3;	//急速,
    public static readonly byte CD_TYPE_TRAIN_4 = 4;	//屯营,
    public static readonly byte CD_TYPE_BUILD_5 = 5;	//修建,
    public static readonly byte CD_TYPE_ADD_BUILD_6 = 6;	//加建,
    public static readonly byte CD_TYPE_CONSCRIPTION_7 = 7;	//组织征兵,
    public static readonly byte CD_TYPE_PROTECTION_8 = 8;	//建设保护,
    public static readonly byte CD_TYPE_MIGRATION_9 = 9;	//迁城,
    public static readonly byte CD_TYPE_INSPIRE_10 = 10;	//屯田,
    public static readonly byte CD_TYPE_ARENA_11 = 11;	//竞技

    //战斗背包控制变量
    public static readonly string[] SOURCE_ICON = new string[] {"10084","10083","10080", "10087","10081","10075","10077","10082","10085", "10115", "10116","10082", "10078", "10078", "10078"};
    /// <summary>
    /// Parallel to SOURCE_ICON. Both hold 15 entries, and index i of one pairs with index i of the
    /// other, so an entry added to either must go at the same index in both.
    /// </summary>
    public static readonly string[] SOURCE_NAME = new string[] {"铜钱+","元宝+","军功+", "玉石+","军令+","知识+","粮食+", "龙魂+", "秘笈残页+", "经验+","将魂+","功勋+","兵力+","积分+","军牌+"};

    //战斗背包控制变量奖励区分
    public static readonly string[] SOURCE_ICON_AWARD = new string[] {"10084","10083","10080", "10087","10081","10075","10077","10082","10085", "10115", "10116","10082", "10078", "11050", "11051"};
    /// <summary>
    /// Award variant of the pair above. The first 13 entries of each array match SOURCE_ICON and
    /// SOURCE_NAME, and only the last two differ.
    /// </summary>
    public static readonly string[] SOURCE_NAME_AWARD = new string[] {"铜钱+","元宝+","军功+", "玉石+","军令+","知识+","粮食+", "龙魂+", "秘笈残页+", "经验+","将魂+","功勋+","兵力+","超级大奖+","幸运大奖+"};

    /// <summary>
    /// 兖州简介标题
    /// </summary>
    public readonly static string[] countyIntroduceName = new string[]
    {
        "兖州", "豫州", "司隶", "徐州", "青州", "凉州", "冀州", "雍州", "蛮州", "荆州", "幽州", "扬州", "越州", "怀州", "并州",
        "益州", "交州", "夷洲", "高丽", "河西", "西域"
    };
    /// <summary>
    /// Both strings begin with "1071&amp;", and the view form adds "_1" after it. The "&amp;" is
    /// the same separator held in Key_1.
    /// </summary>
    public static readonly string Item_Intensify_Lv_Icon_By_View = "1071&_1";
    public static readonly string Item_Intensify_Lv_Icon_By_Item = "1071&";

    

    public static readonly string Key_1= "&";//关卡界面强化等级key
    /// <summary>
    /// 玩法映像表的信息
    /// </summary>
    public static readonly int GENERAL_LIST_ITEM_TRAIT1 = 5001; // 征战急先锋
    public static readonly int GENERAL_LIST_ITEM_TRAIT2 = 5002; // 军械大家
    public static readonly int GENERAL_LIST_ITEM_TRAIT3 = 5003; // 随军文士
    public static readonly int GENERAL_LIST_ITEM_TRAIT4 = 5004; // 燕雀安所知
    public static readonly int GENERAL_LIST_ITEM_TRAIT5 = 5005; // 征战长生
    public static readonly int GENERAL_LIST_ITEM_TRAIT6 = 5006; // 国战英雄
    // 募将相关
    public static readonly int GENERAL_Recruit_ITEM_TRAIT1 = 5101;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT2 = 5102;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT3 = 5103;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT4 = 5104;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT5 = 5105;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT6 = 5106;
    public static readonly int GENERAL_Recruit_ITEM_TRAIT7 = 5107;

    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT1 = 5201; 
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT2 = 5202;
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT3 = 5203;
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT4 = 5204;
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT5 = 5205;
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT6 = 5206;
    public static readonly int GENERAL_Recruit_LIST_ITEM_TRAIT7 = 5207;
    

    //boss相关
    public static readonly int BOSS_PLAYER = 10200;
    public static readonly int BOSS_SKILL = 10210;
    public static readonly int BOSS_FIGHT = 10220;
    public static readonly int BOSS_BH_FRAME = 10290; //龙魂去边框

    //日常
    public static readonly int DIALY_BOX_DETAIL = 30000;        // 日常宝箱展示

    //伟排相关
    public static readonly int WEIPAI_ITEM_DUIHUAN = 40000;
    public static readonly int WEIPAI_ITEM_HUMT = 40001;
    public static readonly int WEIPAI_ITEM_PACKAGE = 40002;    
    public static readonly int WEIPAI_SHANGREN_HUMT = 40003;
    public static readonly int WEIPAI_FIRE_1 = 40004;       // 伟排动画火1
    public static readonly int WEIPAI_FIRE_2 = 40005;       // 伟排动画火2
    public static readonly int WEIPAI_FIRE_3 = 40006;       // 伟排动画火3
    public static readonly int WEIPAI_EFFECT = 40107;       // 伟排动画闪

    //建立
    public static readonly int PEOPLE_CREATE_ITEM = 40010;
    public static readonly int PEOPLE_TRAM_ITEM = 40011;
    public static readonly int PEOPLE_TRAM_MEMBER = 40012;

    //武将详情相关
    public static readonly int PLAYER_GENERAL_ATTRIBUT = 40020; // 武将属性页的特性对应影像
    public static readonly int PLAYER_INFO = 40021;               // 基本信息相关
    public static readonly int PLAYER_GENERAL_GUAXIANG = 40022; // 基本信息卦象相关
    public static readonly int PLAYER_GENERAL_ITEM = 40023; // 阵法界面武将头像
    public static readonly int PLAYER_GENERAL_JUNPAI = 40024; // 阵法界面拖拽到战场的武将
    public static readonly int PLAYER_GENERAL_DUIBI = 40025; // 属性对比中特性对应影像

    //背包相关
    public static readonly int PACKAGE_ITEM = 40030;

    //聊天相关
    public static readonly int CHAT_FRIEND_VIEW = 40040;
    public static readonly int CHAT_FRIEND_ITEM = 40041;
    public static readonly int CHAT_FRIEND_ITEM_C_ME = 40042;
    public static readonly int CHAT_FRIEND_ITEM_C_FIREND = 40043;

    //试炼相关
    public static readonly int SHiLIAN_ITEM = 40050;
    public static readonly int SHiLIAN_ITEM_ANI = 40051;

    //王者争霸相关
    public static readonly int KINGWAR_PLAYER_FIGHTLOG = 40070;
    public static readonly int KINGWAR_RANK_ITEM_16 = 40071;
    public static readonly int KINGWAR_RANK_ITEM_08 = 40072;
    public static readonly int KINGWAR_RANK_ITEM_04 = 40073;
    public static readonly int KINGWAR_RANK_ITEM_02 = 40074;

    //排行榜相关
    public static readonly int RANK_ITEM = 40080;
    public static readonly int RANK_LIST_DETAIL_ITEM = 40081;

    //boss战
    public static readonly int INVESTIURE_ITEM = 40090;

    //秘笈相关	
    public static readonly int MIJI_ITEM = 40100;
    public static readonly int MIJI_GENERAL = 40101;

    //副本相关
    public static readonly int DUNGEON_POINTITEM = 40120;        // 副本节点
    public static readonly int DUNGEON_GENERAL = 40121;          // 进入关卡助战武将

    //成将建立
    public static readonly int REWARD_BOX_ENTER = 40130;

    //战斗结果
    public static readonly int FIGHT_RESULT_ITEM = 40140;        // 战斗普通结果
    public static readonly int FIGHT_RESULT_QUESTION = 40141;   //发起千古一问的战斗结果
    public static readonly int FIGHT_RESULT_HELP = 40142;     //支持千古英雄的战斗结果 
    public static readonly int FIGHT_RESULT_PLUNDER = 40143;    //战斗掠夺
    public static readonly int FIGHT_RESULT_RAIDERS = 40144;   //战斗出击
    
    //掠夺认领界面
    public static readonly int PLUNDER_BANNER = 40150;          //认领战旗   武将或者军师或者boss
    public static readonly int PLUNDER_FIRE1 = 40151;
    public static readonly int PLUNDER_FIRE2 = 40152;
    public static readonly int PLUNDER_FIRE3 = 40153;
    public static readonly int PLUNDER_BANNER_UPGRADE = 40157;   //认领战旗升级特效战斗中的美女

    //端游图 --- 一统天下

    //全国将帅和军师
    public static readonly int CONQUER_CITY_GENERAL = 40160; //全国将士
    public static readonly int CONQUER_CITY_ADVISER = 40161;   //全国军师

    public static readonly int GeneralShine1 = 40171;           // 招募将领闪1
    public static readonly int GeneralShine2 = 40172;           // 招募将领闪2

    #region 武将升星
    /// <summary>
    /// 武将升星列表
    /// </summary>
    public static readonly int GENERAL_STAR_LIST = 40200;

    /// <summary>
    /// 武将升星列表item
    /// </summary>
    public static readonly int GENERAL_STAR_ITEM = 40201;

    /// <summary>
    /// 武将兵力升级
    /// </summary>
    public static readonly int GENERAL_STAR_SOLIDER_UPGRADE = 40202;

    /// <summary>
    /// 武将升星中的合成界面,物品合成
    /// </summary>
    public static readonly int GENERAL_STAR_SYNTHESIS_1 = 40203;

    /// <summary>
    /// 武将升星中的合成界面,将魂合成
    /// </summary>
    public static readonly int GENERAL_STAR_SYNTHESIS_2 = 40204;

    /// <summary>
    /// 武将升星中的合成界面,兵魂合成
    /// </summary>
    public static readonly int GENERAL_STAR_SYNTHESIS_3 = 40205;

    #endregion

    #region 传承动画

    /// <summary>
    /// 传承动画
    /// </summary>
    public static readonly int INHERITANCE_ANIMATION = 42000;

    #endregion


    /// <summary>
    /// 武将对话
    /// </summary>
    public static readonly int GENERAL_TALK = 50000;

    /// <summary>
    /// 国家活动 - 天命之选
    /// </summary>
    public static readonly int COUNTRY_ENTRANCE = 71000;
    /// <summary>
    /// 国家活动- 国家技能详情
    /// </summary>
    public static readonly int COUNTRY_DETAIL = 71001;
    public static readonly int COUNTRY_DETAIL2 = 71002;
    /// <summary>
    /// 国家活动 - 国家技能菜单
    /// </summary>
    public static readonly int COUNTRY_MENU = 71003;
    /// <summary>
    /// 国家活动 - 升级技能输入
    /// </summary>
    public static readonly int COUNTRY_INPUT = 71004;
    /// <summary>
    /// 国家官员 - 疲劳度购买提示
    /// </summary>
    public static readonly int COUNTRY_OFFICER_TIP = 71005;
    /// <summary>
    /// 国家官员 - 发布公告
    /// </summary>
    public static readonly int COUNTRY_OFFICER_ANNOUNCEMENT = 71006;
    /// <summary>
    /// 国家官员 - 公告详细
    /// </summary>
    public static readonly int COUNTRY_OFFICER_ANNOUNCEMENT2 = 71007;
    /// <summary>
    /// 国家官员 - 科技中心
    /// </summary>
    public static readonly int COUNTRY_OFFICER_TECHNOLOGY = 71008;
    /// <summary>
    /// 国家官员 - 科技中心INFO
    /// </summary>
    public static readonly int COUNTRY_OFFICER_TECHNOLOGY_ITEM = 71009;
    /// <summary>
    /// 国家官员 - 贡献
    /// </summary>
    public static readonly int COUNTRY_OFFICER_CONTRIBUTION = 71010;
    /// <summary>
    /// 国家官员 - 贡献INFO
    /// </summary>
    public static readonly int COUNTRY_OFFICER_CONTRIBUTION_ITEM = 71011;
    /// <summary>
    /// 国家官员 - 国家商店
    /// </summary>
    public static readonly int COUNTRY_OFFICER_STORE = 71012;
    /// <summary>
    /// 国家官员 - 国家商店INFO
    /// </summary>
    public static readonly int COUNTRY_OFFICER_STORE_ITEM = 71013;

    /// <summary>
    /// 国家选举 - 选举人
    /// </summary>
    public static readonly int COUNTRY_ELECTION_PLAYER = 71015;
    /// <summary>
    /// 国家选举 - 选举动画
    /// </summary>
    public static readonly int COUNTRY_ELECTION_ANI = 71016;

    /// <summary>
    /// Country-fight ids start at 72000 and are split into runs. Panels and player heads use
    /// 72000–72012. The skill and move effects from 72020 come in sets of four ordered up, down,
    /// left, right. Point, banner and effect ids follow from 72032.
    /// </summary>
    public static readonly int COUNTRY_FIGHT_BUFF_DETAIL = 72000;
    public static readonly int COUNTRY_FIGHT_CAMPSITE_DETAIL = 72001;
    public static readonly int COUNTRY_FIGHT_RANK1 = 72002;
    public static readonly int COUNTRY_FIGHT_RANK2 = 72003;
    public static readonly int COUNTRY_FIGHT_INFO = 72004;
    public static readonly int COUNTRY_FIGHT_NOTICE = 72005;
    public static readonly int COUNTRY_FIGHT_MAIN_BUFF_ITEM = 72006;
    public static readonly int COUNTRY_FIGHT_MAIN_MENU_LEFT = 72007;
    public static readonly int COUNTRY_FIGHT_MAIN_MENU_RIGHT = 72008;
    public static readonly int COUNTRY_FIGHT_PLAYER_HEAD1 = 72009;
    public static readonly int COUNTRY_FIGHT_PLAYER_HEAD2 = 72010;
    public static readonly int COUNTRY_FIGHT_PLAYER_HEAD3 = 72011;
    public static readonly int COUNTRY_FIGHT_PLAYER_HEAD4 = 72012;
    //国战-技能发动载波
    public static readonly int COUNTRY_FIGHT_SKILL_ATTACK_UP = 72020;
    public static readonly int COUNTRY_FIGHT_SKILL_ATTACK_DOWN = 72021;
    public static readonly int COUNTRY_FIGHT_SKILL_ATTACK_LEFT = 72022;
    public static readonly int COUNTRY_FIGHT_SKILL_ATTACK_RIGHT = 72023;
    //国战-技能被攻击载波
    public static readonly int COUNTRY_FIGHT_SKILL_BATTACK_UP = 72024;
    public static readonly int COUNTRY_FIGHT_SKILL_BATTACK_DOWN = 72025;
    public static readonly int COUNTRY_FIGHT_SKILL_BATTACK_LEFT = 72026;
    public static readonly int COUNTRY_FIGHT_SKILL_BATTACK_RIGHT = 72027;
    //国战-技能移动效果
    public static readonly int COUNTRY_FIGHT_MOVE_EFFECT_UP = 72028;
    public static readonly int COUNTRY_FIGHT_MOVE_EFFECT_DOWN = 72029;
    public static readonly int COUNTRY_FIGHT_MOVE_EFFECT_LEFT = 72030;
    public static readonly int COUNTRY_FIGHT_MOVE_EFFECT_RIGHT = 72031;

    public static readonly int COUNTRY_FIGHT_POINT_ATTACK = 72032;
    public static readonly int COUNTRY_FIGHT_POINT_DEFENCE = 72033;
    public static readonly int COUNTRY_FIGHT_POINT_TIP = 72034;
    public static readonly int COUNTRY_FIGHT_GONGXIAN = 72035;

    public static readonly int COUNTRY_FIGHT_NOTICE_BANNER_WEI = 72040;
    public static readonly int COUNTRY_FIGHT_NOTICE_BANNER_SHU = 72041;
    public static readonly int COUNTRY_FIGHT_NOTICE_BANNER_WU = 72042;

    public static readonly int COUNTRY_FIGHT_POINT_FIRE1 = 72043;
    public static readonly int COUNTRY_FIGHT_POINT_FIRE2 = 72044;
    public static readonly int COUNTRY_FIGHT_PROTECT_Effect = 72045;
    public static readonly int COUNTRY_FIGHT_CITY_ATTACK = 72046;

    /// <summary>
    /// 国战跨服杯解说
    /// </summary>
    public static readonly string BATTLE_CROSS_CUP_1ST = "21029";
    /// <summary>
    /// Like BATTLE_CROSS_CUP_1ST, these are strings rather than ints, unlike the ids around them,
    /// so callers pass and compare them as text.
    /// </summary>
    public static readonly string BATTLE_CROSS_CUP_2ND = "21030";
    public static readonly string BATTLE_CROSS_CUP_3RD = "21031";

    /// <summary>
    /// The tip ids run 41000–41004, and the country tips continue the same run at 41005–41007.
    /// </summary>
    public static readonly int OTHER_Tip1 = 41000;
    public static readonly int OTHER_Tip2 = 41001;
    public static readonly int OTHER_Tip3 = 41002;
    public static readonly int OTHER_Tip4 = 41003;
    public static readonly int OTHER_Tip5 = 41004;
    //国家日常
    public static readonly int OTHER_TipCountry = 41005;
    public static readonly int OTHER_TipCountry2 = 41006;
    public static readonly int OTHER_TipCountry3 = 41007;
}
