/*
 * Runs the live map screen of a clan war, turning server responses into strongholds, roads, moving
 * player markers, route previews and pop-up viewers on a draggable panel. Responses arrive either
 * straight through addResponse or through a queue that Update drains, sorts by Time_diff every
 * frameMax frames and hands to UpdateCountryFightData, which routes each Type to a property
 * setter. The MapResponse setter must run first, since it builds the stronghold list, the A* point
 * and path graph and the road components that later setters search by id. The player's position is
 * held as currentPlayerStrongholdIndex (-1 while on a road) and drives the self marker, panel
 * panning and route stepping. Multi-step moves send one request per step: OnInspire sends the
 * first, and each arrival reported through PlayerMove calls StartMove2, which sends the next until
 * the route list runs out.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.messages;
using com.think.io;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.manager.dialog;


/// <summary>
/// 国战地图上下文
/// </summary>
public class CountryFightMapViewer : SceneViewer
{
    #region 变量声明
    /// <summary>
    /// Panel whose position is animated by SpringPanel to pan the map; its bounds are forced by
    /// UpdateBoxCC.
    /// </summary>
    public UIDraggablePanel draggablePanel;
    public CountryFightMain FightMain;
    /// <summary>
    /// Parent whose children each carry a CountryFightStronghold; they are collected once and
    /// sorted by name, and that order is what every stronghold index in this class refers to.
    /// </summary>
    public Transform transStronghold;
    public GameObject objPathFightEffect;//道路战争特效
    public GameObject objPointFightEffect;//城池战争特效
    public Transform viewTipTrans;
    /// <summary>
    /// Sorted strongholds; the list position plus one is the 1-based point number used in pointPath
    /// and in the A* point list.
    /// </summary>
    List<CountryFightStronghold> strongholds;
    /// <summary>
    /// One CountryFightPath component per road, matched by WaytResponse.Id; filled by the
    /// WaytResponse setter.
    /// </summary>
    List<CountryFightPath> pathManager;
    /// <summary>
    /// Player markers keyed by player Uid; entries are reused when the same player appears on a
    /// road again.
    /// </summary>
    Dictionary<int, CountryFightMapPlayer> fightPlayers = new Dictionary<int, CountryFightMapPlayer>();
    /// <summary>
    /// Road ids for which a marker has already started its animation; only the first marker per
    /// road gets the true flag in InitAnimation.
    /// </summary>
    Dictionary<int, bool> AM_Events = new Dictionary<int, bool>();
    public float updateTime = 0.1f;
    bool initFightGame;
    public BoxCollider boxButton;
    public bool viewMoveInit = true;
    public GameObject prfabsPathLine;
    public Transform transLine;
    public int[] CountryFight;
    /// <summary>
    /// Size the drag bounds are forced to, centred on the origin.
    /// </summary>
    public int maxW = 2560, maxH = 1600;

    #endregion
    public Transform tranCountryTip;
    /// <summary>
    /// Two entries: index 0 is the attacker's colour and index 1 the defender's, so a group value g
    /// (1 or 2) picks clanColor[g - 1].
    /// </summary>
    private Color[] clanColor;
    /// <summary>
    /// Own user id, read once at start and compared with Uid values to find the self marker.
    /// </summary>
    private int slefPlayerId;
    /// <summary>
    /// Static flag: set to 1 in _OnStart and back to 0 in OnBack.
    /// </summary>
    public static byte inView = 0;
    int frame = 0;
    /// <summary>
    /// Responses waiting to be sorted and dispatched by Update.
    /// </summary>
    public List<ClanFightResponse> responseList = new List<ClanFightResponse>();
    /// <summary>
    /// Number of frames between dispatch batches; with 5, queued responses are applied at most
    /// every fifth frame.
    /// </summary>
    public int frameMax = 5;
    /// <summary>
    /// Point fight reports held back while the war viewer is closed, flushed when a later report
    /// finds it open.
    /// </summary>
    List<ClanFightSimpleFightDataResponse> tempFightData;
    /// <summary>
    /// Guide marker placed on an enemy city the first time the map opens; destroyed by
    /// MoveSelfPoint.
    /// </summary>
    GameObject pointTip;
    /// <summary>
    /// Becomes true the first time MoveSelfPoint runs; after that every change of the current point
    /// pans the map.
    /// </summary>
    bool IsInitTip;
    /// <summary>
    /// Panel position that MoveToTip springs to, taken from vPointMove.
    /// </summary>
    Vector3 tempTipPoint = Vector3.zero;
    #region 属性、返回值

    public CountryFightMapPlayerOffice objSelfTip
    {
        get;
        set;
    }
    public int SelfPlayerCamp
    {
        get;
        set;
    }
    /// <summary>
    /// Point id of the last point fight request; point fight reports for this seat are buffered
    /// until the war viewer opens.
    /// </summary>
    public int SendPointFight_Id
    {
        get;
        set;
    }
    string[] coutryColor = new string[] { string.Empty, string.Empty, string.Empty };
    #endregion

    ClanFightMapResponse mapResponse;
    public GameObject PathManager;
    ClanFightWaytResponse waytResponse;
    CountryFightMapPlayer plsyerSelf;
    /// <summary>
    /// Road table: each consecutive pair holds the two 1-based stronghold numbers a road joins, so
    /// road j uses entries 2j and 2j+1, and the road number sent to other code is j + 1.
    /// </summary>
    int[] pointPath = new int[] { 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 1, 13, 1, 14, 6, 10, 7, 18, 9, 19, 10, 16, 11, 12, 12, 13, 13, 14, 14, 15, 15, 16, 16, 17, 17, 18, 18, 19, 19, 20, 21, 20, 13, 23, 14, 25, 16, 22, 18, 31, 19, 31, 22, 26, 23, 24, 24, 25, 25, 26, 26, 27, 27, 28, 28, 29, 29, 30, 30, 31, 25, 32, 29, 34, 32, 33, 33, 34, 12, 23, 12, 1, 9, 20, 31, 20, 11, 1, 2, 10, 27, 17, 31, 21 };
    /// <summary>
    /// Four panel positions, one for each quarter of the map; MovePoint picks one from a 36-entry
    /// table and the guide and city animations use them directly.
    /// </summary>
    Vector3[] vPointMove = new Vector3[] { new Vector3(347f, -364f, 0f), new Vector3(347f, 364f, 0f), new Vector3(-347f, -364f, 0f), new Vector3(-347f, 364f, 0f) };

    /// <summary>
    /// Initialises the view from the response cached in GameCache; clanColor is filled before
    /// MapResponse is assigned because the self tip created there reads clanColor[SelfPlayerCamp -
    /// 1].
    /// </summary>
    protected override void _OnStart()
    {
        base._OnStart();

        
        inView = 1;
        // Three colours indexed by clan id minus one; the attacker and defender ids select the two
        // used for this war.
        Color[] minAccount = new Color[3];
        minAccount[0] = Color_.GetColor(114, 234, 251);
        minAccount[1] = Color_.GetColor(168, 255, 164);
        minAccount[2] = Color_.GetColor(255, 185, 185);
        slefPlayerId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        clanColor = new Color[2];
        clanColor[0] = minAccount[GameCache.FightMapResponse.AttackClanId-1];
        clanColor[1] = minAccount[GameCache.FightMapResponse.DefendClanId - 1];

        UpdateBoxCC();
        FightMain.MParnt = this;
        // Assigning the cached map response builds the whole map; the cache is then cleared so the
        // same response is not applied twice.
        MapResponse = GameCache.FightMapResponse;
        GameCache.FightMapResponse = null;
        initFightGame = true;

        // A cached buff list is handed over once and cleared the same way.
        if (GameCache.FightBuffList != null)
        {
            FightMain.BuffListResponse = GameCache.FightBuffList;
            GameCache.FightBuffList = null;
        }

        SceneManager.Instance.PlaySound(14, true);
    }

    /// <summary>
    /// Restarts the looping sound each time the view is enabled again.
    /// </summary>
    protected override void _OnEable()
    {
        SceneManager.Instance.PlaySound(14, true);
        base._OnEable();
    }

    /// <summary>
    /// Replaces the panel's drag bounds with a maxW by maxH box around the origin; with 2560 by
    /// 1600 the panel may range from -1280 to 1280 horizontally and -800 to 800 vertically.
    /// </summary>
    private void UpdateBoxCC()
    {
        Bounds bd = draggablePanel.bounds;
        Vector3 size = bd.size;
        size.x = maxW;
        size.y = maxH;
        bd.size = size;
        bd.center = Vector3.zero;
        draggablePanel.bounds = bd;

    }

    /// <summary>
    /// Applies a response at once, skipping the queue, the frame delay and the time sort that
    /// Update uses.
    /// </summary>
    public void addResponse(ClanFightResponse r)
    {
        UpdateCountryFightData(r);
    }

    void sortResponse()
    {
        responseList.Sort(SortByTime);
    }

    /// <summary>
    /// Comparison for List.Sort ordering by ascending Time_diff; equal values return 0, and since
    /// List.Sort is not stable such responses may change their relative order.
    /// </summary>
    public static int SortByTime(ClanFightResponse a, ClanFightResponse b)
    {
        if (a.Time_diff < b.Time_diff)
        {
            return -1;
        }
        else if (a.Time_diff > b.Time_diff)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Set to a response type id by other code; on the next Update that type's responses are pulled
    /// from QueueCache into responseList and the flag is reset to 0.
    /// </summary>
    public static byte getResponseType = 0;
    
	/// <summary>
	/// Each frame pulls any flagged responses into the pending list; every frameMax frames the list
	/// is sorted by time, applied in order and emptied, so a batch collects up to frameMax frames
	/// of traffic.
	/// </summary>
	void Update () {

        if (getResponseType != 0)
        {
            List<ResponseWrapper> list = QueueCache.instance.GetResponse(getResponseType);
            if (list != null)
            {
                for (int i = 0,iMax =list.Count; i < iMax; i++)
                {
                    responseList.Add((ClanFightResponse)list[i].response);
                }
            }
            getResponseType = 0;
        }

        // The frame counter resets whether or not anything was dispatched, so batches stay on a
        // fixed rhythm.
        frame++;
        if (frame >= frameMax)
        {
            if (responseList.Count > 0)
            {
                sortResponse();
                for (int i = 0, iMax = responseList.Count; i < iMax; i++)
                {
                    UpdateCountryFightData(responseList[i]);
                }
                responseList.Clear();
            }
            frame = 0;
        }
	
	}

    private void UpdateCountryFightData(ResponseWrapper rw)
    {
        ClanFightResponse resp = (ClanFightResponse)rw.response;
        UpdateCountryFightData(resp);
    }

    /// <summary>
    /// Routes one response by Type: 1 player movement, 2 reward list, 3 fight report, 4 point
    /// interior, 6 own player state, 7 buff list, 8 player joined a point, 9 scores, 10 player
    /// entering a road; 100 and any other value are ignored.
    /// </summary>
    public void UpdateCountryFightData(ClanFightResponse resp)
    {
        switch (resp.Type)
        {
            case 1:
                PlayerMove(resp.PlayerMoveResponse);
                break;
            case 2:
                // The reward list is delivered only when that viewer is already open; otherwise it
                // is dropped.
                CountryFightRewardViewer rewad = SceneManager.Instance.getSceneViewer<CountryFightRewardViewer>(Scene_.s60903);
                if (rewad)
                {
                    rewad.ListResponse = resp.PlayerList;
                }
                break;
            case 3:
                FightDateResponse = resp.FightResponse;
                break;
            case 4:
                PointInsideResponse = resp.ClanfightPointInsideResponse;
                break;
            case 6:
                PlayerSelfResponse = resp.ClanFightPlayerSelfResponse;
                break;
            case 7:
                // Unlike most cases, this one loads the skill viewer, then fills it with the
                // attacker's or defender's contribute and energy; helpers are counted with the
                // attacker, and 0 and 0 are shown before any score has arrived.
                CountryFightSkillViewer skillView = SceneManager.Instance.loadScene<CountryFightSkillViewer>(Scene_.s60907);
                skillView.PointResponse = resp.ClanFightPlayerBuffListResponse;
                if (FightMain.ScoreResponse == null)
                {
                    skillView.SetResourseData(0, 0);
                }
                else
                {
                    if (SelfPlayerCamp == 1 || IsHelp)
                    {
                        skillView.SetResourseData(FightMain.ScoreResponse.AttackContribute, FightMain.ScoreResponse.AttackEnergy);
                    }
                    else
                    {
                        skillView.SetResourseData(FightMain.ScoreResponse.DefendContribute, FightMain.ScoreResponse.DefendEnergy);
                    }
                }
                break;
            case 8:
                ClanfightPointInsideAddPlayerResponse response = resp.ClanfightPointInsideAddPlayerResponse;
                // A joined player is forwarded only when the player's own point and the open war
                // viewer both match the target point.
                if (PlayerSelfPoint != null && PlayerSelfPoint.Id == response.TargetPointId)
                {
                    CountryFightWarViewer nWarViewer = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(Scene_.s60904);
                    if (nWarViewer != null && nWarViewer.Response.TargetPointId == response.TargetPointId)
                    {
                        nWarViewer.AddPlayer = response.AddPlayer;
                    }
                }
                break;
            case 9:
                ClanfightPartScoreResponse scoreR = resp.ClanfightPartScoreResponse;
                // The score is stored before the skill viewer is updated so that the viewer reads
                // the new values.
                FightMain.ScoreResponse = scoreR;
                CountryFightSkillViewer nSkillViewer = SceneManager.Instance.getSceneViewer<CountryFightSkillViewer>(Scene_.s60907);
                if (nSkillViewer != null)
                {
                    if (SelfPlayerCamp == 1 || IsHelp)
                    {
                        nSkillViewer.SetResourseData(FightMain.ScoreResponse.AttackContribute, FightMain.ScoreResponse.AttackEnergy);
                    }
                    else
                    {
                        nSkillViewer.SetResourseData(FightMain.ScoreResponse.DefendContribute, FightMain.ScoreResponse.DefendEnergy);
                    }
                }
                // City health is shown as a fraction; both fields must be present, e.g. hp 300 of
                // max 1200 gives 0.25.
                if (scoreR.__isset.attackHp && scoreR.__isset.attackMaxHp && attackCity != null)
                {
                    attackCity.PointHp = scoreR.AttackHp / (float)scoreR.AttackMaxHp;
                }
                if (scoreR.__isset.defendHp && scoreR.__isset.defendMaxHp && defenceCity != null)
                {
                    defenceCity.PointHp = scoreR.DefendHp / (float)scoreR.DefendMaxHp;
                }
                break;
            case 10:
                FightPlayerToWayResponse = resp.ClanfightPlayerToWayResponse;
                break;
            case 100:
                break;
        }
    }

    /// <summary>
    /// True when the player's clan is neither the attacker nor the defender, i.e. the player joins
    /// as a helper; read live from the player properties on every call.
    /// </summary>
    public bool IsHelp
    {
        get
        {
            int myClanId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
            return myClanId != FightMain.Response.AttackClanId && myClanId != FightMain.Response.DefendClanId;
        }
    }


    /// <summary>
    /// Builds or refreshes the whole map from a map response; this must happen before any other
    /// setter runs because they search strongholds, pathManager and m_miniPath.
    /// </summary>
    public ClanFightMapResponse MapResponse
    {
        set
        {
            FightMain.Response = value;
            ClanFightMapResponse response = value;
            int myClanId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
            // Camp 1 is the attacker and 2 the defender; a helper clan is treated as camp 1.
            SelfPlayerCamp = myClanId == FightMain.Response.AttackClanId ? 1 : myClanId == FightMain.Response.DefendClanId ? 2 : 1;
            CountryFight = new int[2];
            CountryFight[0] = FightMain.Response.AttackClanId;
            CountryFight[1] = FightMain.Response.DefendClanId;
            if (FightMain.Response.__isset.clanFightMapPointList)
            {
                // Strongholds are gathered from transStronghold only once; later map responses
                // reuse the sorted list.
                if (strongholds == null)
                {
                    strongholds = new List<CountryFightStronghold>();
                    int iMax = transStronghold.GetChildCount();
                    for (int i = 0; i < iMax; i++)
                    {
                        Transform tran = transStronghold.GetChild(i);
                        strongholds.Add(tran.gameObject.GetComponent<CountryFightStronghold>());
                    }
                    strongholds.Sort(Utils.SortByNameTrans);
                }
                int attackIndex = -1;
                int tempI = 0;
                // Pairs stronghold j with point entry j; both counters move together and stop at
                // the shorter list, so surplus strongholds or points are left untouched.
                for (int i = 0, j = 0, iMax = strongholds.Count, jMax = response.ClanFightMapPointList.Count; j < iMax && i < jMax; j++, i++)
                {
                    strongholds[j].MParnt = this;
                    //是己方城池或者资源点
                    strongholds[j].IsSelfPoint = response.ClanFightMapPointList[j].Group == SelfPlayerCamp || (response.ClanFightMapPointList[j].Group == 1 && IsHelp);

                    strongholds[j].PointResponse = response.ClanFightMapPointList[j];
                    // Group 0 leaves ClanId unchanged; group 1 maps to the attacker clan and any
                    // other value to the defender clan.
                    if (strongholds[j].PointResponse.Group != 0 && FightMain.Response != null)
                    {
                        strongholds[j].ClanId = strongholds[j].PointResponse.Group == 1 ? FightMain.Response.AttackClanId : FightMain.Response.DefendClanId;
                    }
                    strongholds[j].strongholdIndex = j;
                    if (!strongholds[j].IsSelfPoint)
                    {
                        // Remembers an enemy city (type 3 or 4) for the first-visit guide; type 3
                        // gives attackIndex 1 and type 4 gives 2, which index vPointMove, and the
                        // last matching point in the list wins.
                        if (strongholds[j].PointResponse.FunctionTypte == 3 || strongholds[j].PointResponse.FunctionTypte == 4)
                        {
                            attackIndex = strongholds[j].PointResponse.FunctionTypte - 2;
                            tempI = j;
                        }
                    }
                    //设置小地图的攻击目标
                    if (strongholds[j].PointResponse.FunctionTypte == 3)
                    {
                        attackCity = strongholds[j];
                    }
                    else if (strongholds[j].PointResponse.FunctionTypte == 4)
                    {
                        defenceCity = strongholds[j];
                    }

                }
                // The guide is shown only on the first map load; the flag in GameCache makes later
                // loads pan straight to the player's point instead.
                if (GameCache.IsAddCountryTip)
                {
                    MoveSelfPoint();
                }
                else
                {
                    if (attackIndex != -1)
                    {
                        GameCache.IsAddCountryTip = true;
                        pointTip = Utils.getInst(strongholds[tempI].gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_POINT_TIP));
                        tempTipPoint = vPointMove[attackIndex];
                        // The pan to the guide waits two seconds, then MoveToTip chains a three
                        // second wait before MoveSelfPoint removes the guide.
                        Invoke("MoveToTip", 2);
                    }

                }
            }
            // The A* graph is rebuilt on every map response, using the strongholds' current
            // groups.
            InitMapAStarPath();
            if (FightMain.Response.__isset.clanFightWayList)
            {
                for (int i = 0, j = FightMain.Response.ClanFightWayList.Count; i < j; i++)
                {
                    WaytResponse = FightMain.Response.ClanFightWayList[i];
                    // Each road's travel time becomes the length of the matching A* path; roads
                    // whose endpoints are not joined in pointPath are skipped.
                    byte[] waypath = FihtPath(FightMain.Response.ClanFightWayList[i].PointA, FightMain.Response.ClanFightWayList[i].PointB);
                    if (waypath != null)
                    {
                        pathList[waypath[0] - 1].Lenght = FightMain.Response.ClanFightWayList[i].WayTime;
                    }
                }
            }
            // The path finder is built only after the road lengths have been written into
            // pathList.
            m_miniPath = new MapMiniPathManager(pointList, pathList, 1, 2);
            if (FightMain.Response.__isset.clanFightPlayerSelfResponse)
            {
                PlayerSelfResponse = FightMain.Response.ClanFightPlayerSelfResponse;
            }
            string[] names = { "魏", "蜀", "吴" };
            // Name table indexed by clan id minus one, so clan ids are expected to be 1 to 3.
            FightMain.AttackCountryName = names[FightMain.Response.AttackClanId - 1];
            FightMain.DefenceCountryName = names[FightMain.Response.DefendClanId - 1];
            UpdataCountryPointNum();
        }

    }

    /// <summary>
    /// Counts the points each side holds, ignoring function types 1, 2 and 5 and any group other
    /// than 1 or 2, and passes both totals to the score display.
    /// </summary>
    void UpdataCountryPointNum()
    {
        int attackNum = 0;
        int defendNum = 0;
        for (int i = 0, iMax = strongholds.Count; i < iMax; i++)
        {
            if (strongholds[i].PointResponse.FunctionTypte != 5 && strongholds[i].PointResponse.FunctionTypte != 1 && strongholds[i].PointResponse.FunctionTypte != 2)
            {
                if (strongholds[i].PointResponse.Group == 1)
                {
                    attackNum++;
                }
                else if (strongholds[i].PointResponse.Group == 2)
                {
                    defendNum++;
                }
            }
        }
        FightMain.SetFightScore(attackNum, defendNum);
    }

    /// <summary>
    /// Springs the panel to the guide position over speed 4 and, when done, schedules the pan back
    /// to the player's own point.
    /// </summary>
    void MoveToTip()
    {
        SpringPanel.Begin(draggablePanel.gameObject, tempTipPoint, 4f).onFinished = MyDelegateFunc;
    }

    /// <summary>
    /// Returns null for an out-of-range index instead of throwing.
    /// </summary>
    public CountryFightStronghold GetStronghold(int index)
    {
        if (index >= 0 && index < strongholds.Count)
        {
            return strongholds[index];
        }
        return null;
    }


    /// <summary>
    /// Adds or replaces a road: an existing CountryFightPath with the same id gets the new data,
    /// otherwise a new component is added to the PathManager object and listed.
    /// </summary>
    public ClanFightWaytResponse WaytResponse
    {
        set
        {
            bool isAdd = false;
            if (pathManager == null)
            {
                pathManager = new List<CountryFightPath>();
            }
            else
            {
                for (int i = 0, iMax = pathManager.Count; i < iMax; i++)
                {
                    if (value.Id == pathManager[i].WaytResponse.Id)
                    {
                        pathManager[i].WaytResponse = value;
                        isAdd = true;
                        break;
                    }
                }
            }
            if (!isAdd)
            {
                CountryFightPath fightPath = PathManager.AddComponent<CountryFightPath>();
                fightPath.MParnt = this;
                fightPath.WaytResponse = value;
                pathManager.Add(fightPath);
            }
        }
    }

    /// <summary>
    /// Handles a player entering a road: the movement part places or moves the marker and attaches
    /// the road's fight list; the self part goes through the full PlayerSelfResponse setter when
    /// the own marker is waiting or hidden, otherwise only to the marker.
    /// </summary>
    public ClanfightPlayerToWayResponse FightPlayerToWayResponse
    {
        set
        {
            ClanfightPlayerToWayResponse response = value;
            CountryFightMapPlayer fightMapPlayer = null;
            if (response.__isset.clanFightPlayerMoveResponse)
            {
                fightMapPlayer = PlayerMove(response.ClanFightPlayerMoveResponse);
                fightMapPlayer.FightDtas = response.SimpleFightDataList;
            }

            if (response.__isset.clanFightPlayerSelfResponse)
            {
                CountryFightMapPlayer cpfpss = null;
                // If the own marker has never been created, the self part of this response is
                // ignored.
                if (fightPlayers.TryGetValue(slefPlayerId, out cpfpss))
                {
                    if (cpfpss.WaitState || !Utils.IsActive(cpfpss.gameObject))
                    {
                        PlayerSelfResponse = response.ClanFightPlayerSelfResponse;
                    }
                    else
                    {
                        cpfpss.SelfResponse = response.ClanFightPlayerSelfResponse;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the war viewer for a point interior only when that point is the one the player stands
    /// on, passing both revive points, the player's group and whether the point is a city.
    /// </summary>
    public ClanfightPointInsideResponse PointInsideResponse
    {
        set
        {
            ClanfightPointInsideResponse response = value;
            if (PlayerSelfPoint != null && PlayerSelfPoint.Id == response.TargetPointId)
            {
                CountryFightWarViewer nWarViewer = SceneManager.Instance.loadScene<CountryFightWarViewer>(Scene_.s60904);
                nWarViewer.AttackRevivePoint = FightMain.Response.AttackRevivePoint;
                nWarViewer.DefendRevivePoint = FightMain.Response.DefendRevivePoint;
                nWarViewer.SelfGroup = FightMain.Response.ClanFightPlayerSelfResponse.Group;
                nWarViewer.Response = response;
                nWarViewer.IsCityPoint = (PlayerSelfPoint.FunctionTypte == 3 || PlayerSelfPoint.FunctionTypte == 4);
            }
        }
    }
    /// <summary>
    /// Delivers a fight report either to the war viewer (fights at a point) or to the road whose id
    /// equals the seat id (fights on a road).
    /// </summary>
    public ClanFightSimpleFightDataResponse FightDateResponse
    {
        set
        {
            ClanFightSimpleFightDataResponse response = value;
            if (response.FightSeat.IsPoint)
            {
                CountryFightWarViewer nWarViewer = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(Scene_.s60904);
                // With the war viewer closed, reports for the point last requested are buffered;
                // reports for other points are dropped.
                if (nWarViewer == null)
                {
                    if (SendPointFight_Id == response.FightSeat.SeatId)
                    {
                        if (tempFightData == null)
                        {
                            tempFightData = new List<ClanFightSimpleFightDataResponse>();
                        }
                        tempFightData.Add(response);
                    }
                }
                else
                {
                    // Once the viewer is open, buffered reports for its point are replayed in
                    // arrival order before the current one, and the buffer is emptied either way.
                    if (tempFightData != null)
                    {
                        for (int i = 0, iMax = tempFightData.Count; i < iMax; i++)
                        {
                            ClanFightSimpleFightDataResponse tempData = tempFightData[i];
                            if (tempData.FightSeat.SeatId == nWarViewer.Response.TargetPointId)
                            {
                                nWarViewer.FightDateResponse = tempData;
                            }
                        }
                        tempFightData.Clear();
                    }
                    if (nWarViewer.Response.TargetPointId == response.FightSeat.SeatId)
                    {
                        nWarViewer.FightDateResponse = response;
                    }
                }
            }
            else
            {
                Debug.LogWarning(" --- 下行的战报 : " + response);
                // Only the first road with a matching id receives the report.
                for (int i = 0, iMax = pathManager.Count; i < iMax; i++)
                {
                    CountryFightPath fightPath = pathManager[i];
                    if (fightPath.WaytResponse.Id == response.FightSeat.SeatId)
                    {
                        fightPath.FightData = response;
                        break;
                    }
                }
            }
        }
    }

    #region 配置A*寻路
    /// <summary>
    /// Builds the A* graph: one MapPoint per stronghold numbered i + 1, one MapPath per pointPath
    /// pair, each point linked to every path that touches it, and each path given its two
    /// endpoints.
    /// </summary>
    void InitMapAStarPath()
    {
        int pointNum = strongholds.Count;
        pointList = new MapMiniPathManager.MapPoint[pointNum];
        for (int i = 0; i < pointNum; i++)
        {
            pointList[i] = new MapMiniPathManager.MapPoint(Convert.ToString(strongholds[i].PointResponse.Id), i + 1, strongholds[i].PointResponse.Group, strongholds[i].PointResponse.Id);
        }
        int pathNum = pointPath.Length / 2;
        pathList = new MapMiniPathManager.MapPath[pathNum];
        for (int j = 0; j < pathNum; j++)
        {
            // Path names are zero-padded to two digits, e.g. j = 3 gives "Path03" and j = 12 gives
            // "Path12".
            pathList[j] = new MapMiniPathManager.MapPath("Path" + (j < 10 ? "0" + j : Convert.ToString(j)), 1, j);
        }
        for (int i = 0; i < pointNum; i++)
        {
            int key = i + 1;
            for (int j = 0; j < pathNum; j++)
            {
                if (pointPath[j * 2] == key || pointPath[j * 2 + 1] == key)
                {
                    pointList[i].AddPath(pathList[j]);
                }
            }
        }
        for (int j = 0; j < pathNum; j++)
        {
            MapMiniPathManager.MapPoint pointA = pointList[pointPath[j * 2] - 1];
            MapMiniPathManager.MapPoint pointB = pointList[pointPath[j * 2 + 1] - 1];
            pathList[j].SetMapPoint(pointList[pointPath[j * 2] - 1], pointList[pointPath[j * 2 + 1] - 1]);
        }
    }

    /// <summary>
    /// Finds the road joining two point ids: ids are turned into 1-based stronghold numbers and
    /// looked up in pointPath, returning {road number, 1} if the pair is stored in that order,
    /// {road number, 0} if stored reversed, or null if no road joins them.
    /// </summary>
    public byte[] FihtPath(int pointIdA, int pointIdB)
    {
        // An unknown id gives GetPointIndex -1, so the number becomes 0, which no pointPath entry
        // holds, and the lookup returns null.
        int indexA = GetPointIndex(pointIdA) + 1;
        int indexB = GetPointIndex(pointIdB) + 1;

        byte[] result = new byte[2];
        byte pathNum = (byte)(pointPath.Length / 2);
        bool isFihed = false;
        for (byte j = 0; j < pathNum; j++)
        {
            if (pointPath[j * 2] == indexA && pointPath[j * 2 + 1] == indexB)
            {
                // Example: if pair 4 is stored as (a, b) and the call asks for a then b, the
                // result is {5, 1}; asking for b then a gives {5, 0}.
                result[0] = (byte)(j + 1); result[1] = 1; isFihed = true; break;
            }
            else if (pointPath[j * 2 + 1] == indexA && pointPath[j * 2] == indexB)
            {
                result[0] = (byte)(j + 1); result[1] = 0; isFihed = true; break;
            }
        }
        return isFihed ? result : null;
    }
    #endregion

    #region 玩家创建与回收
    /// <summary>
    /// Makes a marker physical without gravity by adding a Rigidbody and a BoxCollider.
    /// </summary>
    void SetPlayerCollider(GameObject player)
    {
        Rigidbody body = player.AddComponent<Rigidbody>();
        body.useGravity = false;
        BoxCollider bc = player.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// Clones the template player object under the template's parent, activates it and copies the
    /// template's scale.
    /// </summary>
    public GameObject CreatePlayer()
    {
        GameObject newPlayer = Utils.getInst(player.transform.parent.gameObject, player);
        Utils.SetActive(newPlayer, true);
        newPlayer.transform.localScale = player.transform.localScale;
        return newPlayer;
    }
    /// <summary>
    /// Activates a marker and starts its road animation from the elapsed time; moveDir is the
    /// direction flag and pathId the road number from FihtPath.
    /// </summary>
    public CountryFightMapPlayer SetPlayerMove(float time, float maxTime, byte moveDir, int pathId, GameObject newPlayer, int playerId)
    {
        Utils.SetActive(newPlayer, true);
        CountryFightMapPlayer mapPlayer = newPlayer.GetComponent<CountryFightMapPlayer>();
        int key = pathId;
        // The last InitAnimation argument is true only for the first marker ever started on this
        // road number.
        bool canvent = AM_Events.ContainsKey(key);
        mapPlayer.InitAnimation(time, maxTime, moveDir, pathId, !canvent);
        if (!canvent)
        {
            AM_Events.Add(key, true);
        }
        canvent = AM_Events.ContainsKey(pathId);
        return mapPlayer;
    }

    /// <summary>
    /// Screen direction from point A to point B: 3 right, 2 left, 0 up, 1 down, chosen by the
    /// larger axis with ties going to the vertical; 1 is also returned when either id is unknown.
    /// Example: a unit direction of (0.8, 0.6) gives 3.
    /// </summary>
    internal int GetMoveDir(short pointA, short pointB, byte playerType)
    {
        int indexB = GetPointIndex(pointB);
        int indexA = GetPointIndex(pointA);
        int tempReturn = 1;
        if (indexA >= 0 && indexB >= 0)
        {
            Vector3 tB = strongholds[indexB].transform.localPosition;
            Vector3 tA = strongholds[indexA].transform.localPosition;
            Vector3 dir = (tB - tA).normalized;
            if (Mathf.Abs(dir.x) > Mathf.Abs(dir.y))
            {
                if (dir.x > 0)
                {
                    tempReturn = 3;
                }
                else
                {
                    tempReturn = 2;
                }
            }
            else
            {
                if (dir.y > 0)
                {
                    tempReturn = 0;
                }
                else
                {
                    tempReturn = 1;
                }
            }
        }
        return tempReturn;
    }
    /// <summary>
    /// Same direction codes as above, but from two transforms' world positions.
    /// </summary>
    internal static int GetMoveDir(Transform tA, Transform tB)
    {
        Vector3 dir = (tB.position - tA.position).normalized;
        if (Mathf.Abs(dir.x) > Mathf.Abs(dir.y))
        {
            if (dir.x > 0)
            {
                return 3;
            }
            return 2;
        }
        else
        {
            if (dir.y > 0)
            {
                return 0;
            }

            return 1;
        }
    }

    //玩家移动
    public CountryFightMapPlayer PlayerMove(ClanFightPlayerMoveResponse response)
    {
        // First finds the road currently holding this player's marker, so the marker can be
        // removed there if the player now appears on another road.
        CountryFightPath nMParnt = null;
        CountryFightMapPlayer mapPlayer = null;
        foreach (int key in fightPlayers.Keys)
        {
            mapPlayer = fightPlayers[key];
            if (mapPlayer.Response.Uid == response.PlayerResponse.Uid)
            {
                if (mapPlayer.MParnt != null)
                {
                    nMParnt = mapPlayer.MParnt;
                }
            }
        }
        mapPlayer = null;
        for (int i = 0, iMax = pathManager.Count; i < iMax; i++)
        {
            CountryFightPath nCFP = pathManager[i];
            // A road matches when the player leaves that road into a point (source is a road with
            // this id) or when the move goes between its two endpoints in either direction; only
            // the first matching road is handled.
            if ((!response.SourceSeat.IsPoint && response.TargetSeat.IsPoint && response.SourceSeat.SeatId == nCFP.WaytResponse.Id) ||
                (nCFP.WaytResponse.PointA == response.SourceSeat.SeatId && nCFP.WaytResponse.PointB == response.TargetSeat.SeatId) ||
                (nCFP.WaytResponse.PointB == response.SourceSeat.SeatId && nCFP.WaytResponse.PointA == response.TargetSeat.SeatId))
            {
                if (nMParnt != null && nMParnt.WaytResponse.Id != nCFP.WaytResponse.Id)
                {
                    nMParnt.DelPlayer(response.PlayerResponse.Uid, response.PlayerResponse.PlayerName, this.name);
                }
                ClanFightPlayerResponse nResponse = response.PlayerResponse;
                mapPlayer = nCFP.FindMapPlayer(nResponse);
                int playerA = response.SourceSeat.SeatId;
                int playerB = response.TargetSeat.SeatId;
                // Leaving a road into a point, the source seat is a road id, so the start becomes
                // the road's other end; e.g. a road from 5 to 7 with target 7 gives start 5, which
                // FihtPath can look up.
                if (!response.SourceSeat.IsPoint && response.TargetSeat.IsPoint)
                {
                    playerA = response.TargetSeat.SeatId == nCFP.WaytResponse.PointB ? nCFP.WaytResponse.PointA : nCFP.WaytResponse.PointB;
                }

                if (mapPlayer == null)
                {
                    byte[] playerPath = FihtPath(playerA, playerB);
                    int dir = GetMoveDir(response.SourceSeat.SeatId, response.TargetSeat.SeatId, nResponse.PlayerType);
                    mapPlayer = CreateMapPlayer(nResponse, playerPath, response.TargetSeat.SeatId,
                             nCFP.WaytResponse.WayTime, slefPlayerId == nResponse.Uid, dir, nCFP);
                    nCFP.AddPlayer(mapPlayer);
                }
                else
                {
                    mapPlayer.Response = nResponse;
                }
                // Only the own marker uses the road-to-point test for IsInPoint; every other
                // marker is marked in point.
                if (mapPlayer.IsSelf)
                {
                    mapPlayer.IsInPoint = (!response.SourceSeat.IsPoint && response.TargetSeat.IsPoint);
                }
                else
                {
                    mapPlayer.IsInPoint = true;
                }
                // When the player itself arrives at a point, the current point is updated, the
                // next queued route step is sent and the road marker is removed.
                if (mapPlayer.IsSelf && mapPlayer.IsInPoint)
                {
                    StartMove2(mapPlayer.TargetPointIndex);
                    mapPlayer.DelPlayer();
                }
                break;
            }
        }
        // A player leaving a point is removed from the war viewer if that viewer shows the same
        // point.
        if (response.SourceSeat.IsPoint)
        {
            CountryFightWarViewer warViewer = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(Scene_.s60904);
            if (warViewer != null && warViewer.Response != null && warViewer.Response.TargetPointId == response.SourceSeat.SeatId)
            {
                warViewer.RemovePlayer(response);
            }
        }
        // Returns null when no road matched the move.
        return mapPlayer;
    }

    /// <summary>
    /// Reuses the marker stored under the player's Uid or creates and registers a new one; IsSelf
    /// and the object name are set only when it is created.
    /// </summary>
    public CountryFightMapPlayer CreateMapPlayer(ClanFightPlayerResponse player, byte[] pathData, short targetPoint, float wayTime, bool isSelf, int moveDir, CountryFightPath fightPath)
    {
        CountryFightMapPlayer mapPlayer;
        if (fightPlayers.TryGetValue(player.Uid, out mapPlayer))
        {
            Utils.SetActive(mapPlayer.gameObject, true);
            // pathData comes from FihtPath: element 1 is the direction flag and element 0 the road
            // number.
            SetPlayerMove(player.AlreadyWayTime, wayTime, pathData[1], pathData[0], mapPlayer.gameObject, player.Uid);
            mapPlayer.MParnt = fightPath;
            mapPlayer.MoveDir = moveDir;
            mapPlayer.Response = player;
            mapPlayer.AttackState = 0;
            mapPlayer.TargetPointIndex = (short)GetPointIndex(targetPoint);
        }
        else
        {
            mapPlayer = SetPlayerMove(player.AlreadyWayTime, wayTime, pathData[1], pathData[0], CreatePlayer(), player.Uid);
            mapPlayer.MParnt = fightPath;
            mapPlayer.IsSelf = isSelf;
            mapPlayer.MoveDir = moveDir;
            mapPlayer.Response = player;
            mapPlayer.name = player.PlayerName;
            mapPlayer.AttackState = 0;
            mapPlayer.TargetPointIndex = (short)GetPointIndex(targetPoint);
            fightPlayers.Add(player.Uid, mapPlayer);
        }
        mapPlayer.MapView = this;
        // While the own marker is on a road the player stands on no point, so the index becomes -1
        // and the head marker is hidden.
        if (mapPlayer.IsSelf)
        {
            CurrentPlayerStrongholdIndex = -1;
            if (objSelfTip != null)
            {
                Utils.SetActive(objSelfTip.gameObject, false);
            }
        }
        // A marker waits unless the elapsed time equals the road's total time.
        mapPlayer.WaitState = !(player.AlreadyWayTime == wayTime);
        // Group 1 takes the attacker colour and group 2 the defender colour.
        mapPlayer.CountryColor = clanColor[player.Group - 1];
        mapPlayer.IsKill = false;
        return mapPlayer;
    }
    /// <summary>
    /// Updates one stronghold from a point response matched by id, then recounts the points each
    /// side holds; an unknown id only triggers the recount.
    /// </summary>
    public ClanFightPointResponse PointResponse
    {
        set
        {
            ClanFightPointResponse response = value;
            for (int i = 0, iMax = strongholds.Count; i < iMax; i++)
            {
                if (strongholds[i].PointResponse.Id == response.Id)
                {
                    // Captured before the response is replaced so a change of owner can be
                    // detected.
                    bool isChange = strongholds[i].PointResponse.Group != response.Group;
                    strongholds[i].IsSelfPoint = response.Group == SelfPlayerCamp || (response.Group == 1 && IsHelp);

                    strongholds[i].PointResponse = response;
                    if (response.__isset.fireEffect)
                    {
                        //是否有战争特效
                        if (response.FireEffect)
                        {
                            // The fire effect is created once per stronghold and kept; a later
                            // response without fire does not remove it here.
                            if (strongholds[i].PointFightEffect == null)
                            {
                                strongholds[i].PointFightEffect = Utils.getInst(strongholds[i].gameObject, objPointFightEffect);
                            }
                            //是否是自己的点
                            if (strongholds[i].PointResponse.Id == CurrentPlayerStrongholdId)
                            {
                                FightMain.IsFightState = true;
                            }
                        }
                    }
                    if (strongholds[i].PointResponse.Group != 0 && FightMain.Response != null)
                    {
                        strongholds[i].ClanId = strongholds[i].PointResponse.Group == 1 ? FightMain.Response.AttackClanId : FightMain.Response.DefendClanId;
                    }
                    // The A* finder only hears about the point when its owner group changes.
                    if (isChange)
                    {
                        m_miniPath.UpdatePointData((int)response.Group, i);
                    }
                    // An open detail viewer showing this point is refreshed with the new data.
                    CountryPointDetailViewer pDetail = SceneManager.Instance.getSceneViewer<CountryPointDetailViewer>(Scene_.s60906);
                    if (pDetail)
                    {
                        if (pDetail.PointResponse.Id == strongholds[i].PointResponse.Id)
                        {
                            pDetail.PointResponse = strongholds[i].PointResponse;
                        }
                    }
                    break;
                }
            }
            UpdataCountryPointNum();
        }
    }
    #endregion
    #region 小地图移动
    MapMiniPathManager m_miniPath;
    MapMiniPathManager.MapPoint[] pointList;
    MapMiniPathManager.MapPath[] pathList;
    bool isCheckViewMove;
    public GameObject player;
    int currentPlayerStrongholdIndex;
    /// <summary>
    /// 当前玩家所在的占领点的Index
    /// </summary>
    public int CurrentPlayerStrongholdIndex
    {
        get { return currentPlayerStrongholdIndex; }
        set
        {
            currentPlayerStrongholdIndex = value;
            if (currentPlayerStrongholdIndex != -1)
            {
                if (objSelfTip != null)
                {
                    Vector3 tV3 = strongholds[currentPlayerStrongholdIndex].gameObject.transform.localPosition;
                    // City points (types 3 and 4) lift the marker 100 units higher than other
                    // points.
                    if (strongholds[currentPlayerStrongholdIndex].PointResponse.FunctionTypte == 3 || strongholds[currentPlayerStrongholdIndex].PointResponse.FunctionTypte == 4)
                    {
                        tV3.y += 100;
                    }
                    objSelfTip.gameObject.transform.localPosition = tV3;
                    Utils.SetActive(objSelfTip.gameObject, true);
                    CountryFightMapPlayer mapPlayer;
                    if (fightPlayers.TryGetValue(objSelfTip.PlayerId, out mapPlayer))
                    {
                        objSelfTip.KillNum = mapPlayer.Response.WinnerKillNum;
                    }
                }
                if (IsInitTip)
                {
                    MoveSelfPoint();
                }
            }
            // Standing on either revive point clears any drawn route lines.
            if (InResurrectionPoints)
            {
                InitPathLineObjs();
            }
        }
    }

    /// <summary>
    /// The first call ends the first-visit guide by enabling dragging and destroying the guide
    /// object; every call pans to the current point, or when on a road, to the point whose id
    /// matches the seat in the last own-player response.
    /// </summary>
    void MoveSelfPoint()
    {
        if (!IsInitTip)
        {
            draggablePanel.enabled = true;
            IsInitTip = true;
            if (pointTip != null)
            {
                Utils.SetActive(pointTip, false);
                Destroy(pointTip);
                pointTip = null;
            }
        }

        if (currentPlayerStrongholdIndex != -1)
        {
            MovePoint((short)currentPlayerStrongholdIndex);
        }
        else
        {
            if (playerSelfResponse != null && playerSelfResponse.ClanFightSeatResponse != null)
            {
                for (short j = 0, jMax = (short)strongholds.Count; j < jMax; j++)
                {
                    if (strongholds[j].PointResponse != null && strongholds[j].PointResponse.Id == playerSelfResponse.ClanFightSeatResponse.SeatId)
                    {
                        MovePoint(j);
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Called when the guide pan ends; waits three seconds before returning to the player's point.
    /// </summary>
    void MyDelegateFunc()
    {
        Invoke("MoveSelfPoint", 3);
    }
    /// <summary>
    /// 当前玩家所在的城池点的Id
    /// </summary>
    public short CurrentPlayerStrongholdId
    {
        get
        {
            if (currentPlayerStrongholdIndex != -1 && currentPlayerStrongholdIndex < strongholds.Count)
            {
                return strongholds[currentPlayerStrongholdIndex].PointResponse.Id;
            }
            return 0;
        }
    }
    /// <summary>
    /// Event 4 starts a multi-step move: the A* route from the current point to the chosen one is
    /// stored, the request for its first step is sent and pathMoveIndex advances to 1; later steps
    /// are sent from StartMove2 as each arrival is reported.
    /// </summary>
    internal void OnInspire(int keyEvent, CountryStrongholdMenu stronghold)
    {
        if (keyEvent == 4 && viewMoveInit && CurrentPlayerStrongholdIndex >= 0 && CurrentPlayerStrongholdIndex != stronghold.CountryStrongholdIndex)
        {
            pathMoveIndex = 0;
            // The final flag tells the path finder whether the player moves as the attacker camp.
            points = m_miniPath.GetPointList(pointList[CurrentPlayerStrongholdIndex], pointList[stronghold.CountryStrongholdIndex], SelfPlayerCamp==1);
            if (points != null)
            {
                RequestFactory.SendClanFightRequest(1, strongholds[points[pathMoveIndex++].Point_Index - 1].PointResponse.Id);
                isCheckViewMove = true;
            }
            else
            {
                SceneManager.AddTips("不能到达!");
            }
        }
    }
    /// <summary>
    /// 创建移动路线
    /// </summary>
    public void CreatePathLine(int strongholdIndex)
    {
        if (CurrentPlayerStrongholdIndex >= 0 && CurrentPlayerStrongholdIndex != strongholdIndex)
        {
            InitPathLineObjs();
            points = m_miniPath.GetPointList(pointList[CurrentPlayerStrongholdIndex], pointList[strongholdIndex], SelfPlayerCamp == 1);
            if (points != null)
            {
                pathLineIndex = 0;
                oldPoint = null;
                InitPathLine();
            }
            // Stores the stronghold index, not its id.
            tempTargetStrongholdId = strongholdIndex;
        }
    }
    /// <summary>
    /// True when the current stronghold index equals either revive point from the map response.
    /// </summary>
    public bool InResurrectionPoints
    {
        get
        {
            return (FightMain.Response != null && (currentPlayerStrongholdIndex == FightMain.Response.AttackRevivePoint || currentPlayerStrongholdIndex == FightMain.Response.DefendRevivePoint));
        }
    }
    int tempTargetStrongholdId;
    List<MapMiniPathManager.MapPoint> points;
    int pathMoveIndex;
    List<GameObject> pathLines;
    int pathLineIndex;
    MapMiniPathManager.MapPoint oldPoint;

    /// <summary>
    /// Destroys any drawn route lines and leaves an empty list, creating it on first use.
    /// </summary>
    public void InitPathLineObjs()
    {
        if (pathLines == null)
        {
            pathLines = new List<GameObject>();
        }
        else
        {
            for (int k = 0, kMax = pathLines.Count; k < kMax; k++)
            {
                Utils.SetActive(pathLines[k].gameObject, false);
                Destroy(pathLines[k].gameObject);
            }
            pathLines.Clear();
        }
    }

    /// <summary>
    /// Draws the route one segment per call, recursing until all steps are drawn; the first segment
    /// starts at the current point and each later one at the previous step, with the line prefab
    /// chosen by the road number from FihtPath.
    /// </summary>
    void InitPathLine()
    {
        // Re_type 1 is spectator mode: a tip is shown and no lines are drawn.
        if (FightMain.Response != null && FightMain.Response.Re_type == 1)
        {
            SceneManager.AddTips("现在是观战模式!");
            return;
        }
        if (points.Count > 0 && pathLineIndex < points.Count)
        {
            int startPoint = 0;
            int endPoint = 0;
            if (oldPoint == null)
            {
                startPoint = CurrentPlayerStrongholdId;
                oldPoint = points[pathLineIndex];
                endPoint = strongholds[oldPoint.Point_Index - 1].PointResponse.Id;
            }
            else
            {
                startPoint = strongholds[oldPoint.Point_Index - 1].PointResponse.Id;
                endPoint = strongholds[points[pathLineIndex].Point_Index - 1].PointResponse.Id;
                oldPoint = points[pathLineIndex];
            }
            byte[] pathNum = FihtPath(startPoint, endPoint);

            UnityEngine.Object nob = Resources.Load("Prefabs/component/countryFight/pathlines/" + "line" + pathNum[0].ToString() +"");
            GameObject createLine = Utils.getInst(transLine.gameObject, nob);

            pathLineIndex++;
            pathLines.Add(createLine);
            InitPathLine();
        }
        else
        {
            // After drawing, points is cleared, so a preview alone does not leave a route for
            // SendClan or StartMove2 to follow.
            pathLineIndex = 0;
            points = null;
        }
    }

    /// <summary>
    /// Sends a type 1 request for the next route step and advances pathMoveIndex.
    /// </summary>
    void SendClan()
    {
        RequestFactory.SendClanFightRequest(1, strongholds[points[pathMoveIndex++].Point_Index - 1].PointResponse.Id);
    }
    /// <summary>
    /// Sends a type 10 request for the current point, then either clears all route lines when the
    /// route is finished or removes just the first line, the segment already travelled.
    /// </summary>
    void SendClan2()
    {
        if (currentPlayerStrongholdIndex >= 0 && currentPlayerStrongholdIndex <= strongholds.Count)
        {
            RequestFactory.SendClanFightRequest(10, strongholds[currentPlayerStrongholdIndex].PointResponse.Id);
        }
        if (points == null || pathMoveIndex >= points.Count)
        {
            InitPathLineObjs();

        }
        else
        {
            if (pathLines != null && pathLines.Count > 0)
            {
                Utils.SetActive(pathLines[0].gameObject, false);
                Destroy(pathLines[0].gameObject);
                pathLines.RemoveAt(0);
            }
        }
    }
    /// <summary>
    /// Sets the current index directly, skipping the property setter and its marker update, sends
    /// the type 10 request after 0.4 seconds and pans to the quarter holding the point.
    /// </summary>
    public void StartMove(short currentPointIndex)
    {

        currentPlayerStrongholdIndex = currentPointIndex;
        Vector3 pointPos = strongholds[currentPointIndex].transform.localPosition;
        MoveToCurrentPoint(0.1f, "InitViewMove", pointPos);
        Invoke("SendClan2", 0.4f);
        MovePoint(currentPointIndex);

    }
    int viewIndex = -1;
    /// <summary>
    /// Maps stronghold numbers to map quarters: the position of a number divided by 9 gives a
    /// vPointMove index from 0 to 3; -1 entries never match a stronghold index.
    /// </summary>
    int[] pointManager = new int[] { 22, 25, 26, 27, 28, 29, 32, 33, 34, 30, 31, 21, 20, 19, 18, 17, 9, -1, 24, 23, 12, 11, 14, 13, 15, 1, -1, 16, 8, 7, 10, 6, 5, 4, 3, 2 };
    /// <summary>
    /// 移动画布位置
    /// </summary>
    void MovePoint(short currentPointIndex)
    {
        int viewIndex2 = -1;
        for (int i = 0; i < pointManager.Length; i++)
        {
            if (currentPointIndex == pointManager[i] - 1)
            {
                viewIndex2 = i / 9;
                break;
            }

        }
        Debug.Log(" --  viewIndex : " + viewIndex + "  currentIndex : " + viewIndex2);
        if (viewIndex != viewIndex2)
        {
            Vector3 temploc = vPointMove[viewIndex2];
            SpringPanel.Begin(draggablePanel.gameObject, temploc, 5);
            viewIndex = viewIndex2;
        }
    }
    /// <summary>
    /// Called on arrival at a point: updates the index through the setter, then sends the next
    /// route step if one remains, otherwise drops the route.
    /// </summary>
    public void StartMove2(short currentPointIndex)
    {
        CurrentPlayerStrongholdIndex = currentPointIndex;
        //移动界面坐标
        if (points != null && pathMoveIndex < points.Count)
        {
            SendClan();
        }
        else
        {
            points = null;
            pathMoveIndex = 0;
        }

    }
    /// <summary>
    /// Award data held until the city animation in MoveCityPoint2 ends, then shown in the census
    /// viewer.
    /// </summary>
    public ClanFightEndAwardResponse TempAwardResponse
    {
        get;
        set;
    }
    /// <summary>
    /// Leaving the map sends the type 9 request, clears every road's players and destroys the road
    /// components, strips each marker's self data and removes it, then locks the target scene.
    /// </summary>
    public override void OnBack()
    {
        inView = 0;
        RequestFactory.SendClanFightRequest(9, 0);
        Logger.Log(" -----------------------delPathManage Start ");
        if (pathManager != null)
        {
            for (int i = 0, iMax = pathManager.Count; i < iMax; i++)
            {
                pathManager[i].ClearFightPlayer();
                Destroy(pathManager[i]);
            }
            pathManager.Clear();
        }
        Logger.Log(" -----------------------delPathManage End ");
        if (fightPlayers != null)
        {
            foreach (int key in fightPlayers.Keys)
            {
                fightPlayers[key].SelfResponse = null;
                fightPlayers[key].DelPlayer2();
            }
            fightPlayers.Clear();
        }
        Logger.Log(" -----------------------delPlayer End ");
        SceneManager.Instance.AddLockScene(Scene_.s50110, (byte)0);
    }
    #endregion
    #region 战斗
    /// <summary>
    /// Linear search by point id returning the stronghold index, or -1 when no stronghold has that
    /// id.
    /// </summary>
    public int GetPointIndex(int pointId)
    {
        for (int i = 0, iMax = strongholds.Count; i < iMax; i++)
        {
            if (strongholds[i].PointResponse.Id == pointId)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Point response of the stronghold the player stands on, or null while on a road.
    /// </summary>
    public ClanFightPointResponse PlayerSelfPoint
    {
        get
        {
            if (currentPlayerStrongholdIndex != -1 && currentPlayerStrongholdIndex < strongholds.Count)
            {
                return strongholds[currentPlayerStrongholdIndex].PointResponse;
            }
            return null;
        }
    }
    #endregion

    #region 个人信息

    public int BodyMaterialNum { get; set; }
    ClanFightPlayerSelfResponse playerSelfResponse;
    /// <summary>
    /// Applies the own player's state: optional fields update the main panel only when present,
    /// then the rest depends on whether the war viewer is open and on the revive countdown.
    /// </summary>
    public ClanFightPlayerSelfResponse PlayerSelfResponse
    {
        get { return playerSelfResponse; }
        set
        {
            playerSelfResponse = value;
            if (playerSelfResponse.__isset.bodyMaterialNum)
            {
                BodyMaterialNum = playerSelfResponse.BodyMaterialNum;
            }
            if (playerSelfResponse.__isset.player_inspire)
            {
                FightMain.LabelInspire.text = playerSelfResponse.Player_inspire;
            }
            if (playerSelfResponse.__isset.dead_inspire)
            {
                FightMain.LabelInspire2.text = playerSelfResponse.Dead_inspire;
            }
            // The kill count is copied to the main panel even when the field is not marked as set.
            FightMain.KillNum = playerSelfResponse.WinnerKillNum;
            if (playerSelfResponse.__isset.hp && playerSelfResponse.__isset.max_hp)
            {
                FightMain.PlayerMaxHp = playerSelfResponse.Max_hp;
                FightMain.PlayerHpValue = playerSelfResponse.Hp;
            }

            if (playerSelfResponse.__isset.winnerKillNum)
            {
                if (objSelfTip != null)
                {
                    objSelfTip.KillNum = playerSelfResponse.WinnerKillNum;
                }
            }
            CountryFightWarViewer warViewrt = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(Scene_.s60904);
            // With the war viewer closed, a countdown of 0 places the player on the map, while a
            // non-zero countdown opens the revive screen and removes the own marker.
            if (warViewrt == null)
            {
                if (playerSelfResponse.ReviveCountdown == 0)
                {
                    if (playerSelfResponse.__isset.clanFightSeatResponse)
                    {
                        //检测前玩家大名是否创建
                        if (objSelfTip == null)
                        {
                            objSelfTip = Utils.getInst(player.gameObject.transform.parent.gameObject, (playerSelfResponse.__isset.clan_ranking_id && playerSelfResponse.Clan_ranking_id == 0) ? PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD4) : PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD2)).GetComponent<CountryFightMapPlayerOffice>();
                            objSelfTip.IsBigBoss = (playerSelfResponse.__isset.clan_ranking_id && playerSelfResponse.Clan_ranking_id == 0);
                            objSelfTip.KillNum = playerSelfResponse.WinnerKillNum;
                            objSelfTip.labelName.text = Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));
                            objSelfTip.BackColor = clanColor[SelfPlayerCamp - 1];
                            objSelfTip.PlayerId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));


                            if (objSelfTip.spriteIcon != null)
                            {
                                objSelfTip.spriteIcon.spriteName = Convert.ToString(PlayerManager.instance.GetProperty(Property.icon));
                            }

                            int iClan = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
                            Utils.SetActive(objSelfTip.gameObject, false);
                        }
                        // A seat that is a road rather than a point is reported back with request
                        // type 10 and its id.
                        if (!playerSelfResponse.ClanFightSeatResponse.IsPoint)
                        {
                            RequestFactory.SendClanFightRequest(10, playerSelfResponse.ClanFightSeatResponse.SeatId);
                        }
                        // An unknown seat id makes the index -1, which leaves the marker hidden
                        // and skips the pan.
                        CurrentPlayerStrongholdIndex = GetPointIndex(playerSelfResponse.ClanFightSeatResponse.SeatId);
                        if (viewMoveInit && currentPlayerStrongholdIndex != -1)
                        {
                            MoveToCurrentPoint(1.5f, "InitViewMove");
                        }
                    }
                }
                else
                {
                    CountryFightResurrection resurrection = SceneManager.Instance.loadScene<CountryFightResurrection>(Scene_.s60905);
                    resurrection.SelfResponse = playerSelfResponse;
                    resurrection.ResurrectionPrice = FightMain.Response.Revive_gold;
                    CountryFightMapPlayer mapPlayer;
                    if (fightPlayers.TryGetValue(slefPlayerId, out mapPlayer))
                    {
                        mapPlayer.IsKill = true;
                        mapPlayer.DelPlayer();
                    }
                }
            }
            else
            {
                // While the war viewer is open, only states with a running revive countdown are
                // forwarded to it.
                if (playerSelfResponse.ReviveCountdown > 0)
                {
                    warViewrt.PlayerSelfResponse = playerSelfResponse;
                }
            }
        }
    }

    public ClanFightPlayerSelfResponse TempSelfResponse
    {
        get;
        set;
    }
    /// <summary>
    /// A self response parked in TempSelfResponse is applied once when the view resets, then
    /// cleared.
    /// </summary>
    public override void _OnReset()
    {
        base._OnReset();
        if (TempSelfResponse != null)
        {
            PlayerSelfResponse = TempSelfResponse;
            TempSelfResponse = null;
        }
    }
    #endregion

    #region 移动画布
    /// <summary>
    /// Reads the current stronghold's position, so CurrentPlayerStrongholdIndex must not be -1 when
    /// called.
    /// </summary>
    public void MoveToCurrentPoint(float delayTime, string callName)
    {
        Vector3 pointPos = strongholds[CurrentPlayerStrongholdIndex].transform.localPosition;
        MoveToCurrentPoint(delayTime, callName, pointPos);
    }

    public void MoveToCurrentPoint(float delayTime, string callName, Vector3 v3)
    {
    }

    /// <summary>
    /// Re-allows player-triggered moves and panning, which OnInspire and the self response check
    /// through viewMoveInit.
    /// </summary>
    void UnLockMove()
    {
        viewMoveInit = true;
    }
    /// <summary>
    /// Re-allows moves and removes the finished tween component.
    /// </summary>
    void InitViewMove(TweenPosition tp)
    {
        viewMoveInit = true;
        Destroy(tp);
    }

    /// <summary>
    /// 触发玩家战斗流程
    /// </summary>
    internal CountryFightMapPlayer[] CheckPathPlayerFight(ClanFightSimpleFightDataResponse fightData)
    {
        CountryFightMapPlayer[] result = new CountryFightMapPlayer[2];
        int loserId = 0;
        int winnerId = 0;
        if (fightData.Winner == 0)
        {
            winnerId = fightData.AttackerId;
            loserId = fightData.DefendId;
        }
        else
        {
            winnerId = fightData.DefendId;
            loserId = fightData.AttackerId;
        }
        foreach (int key in fightPlayers.Keys)
        {
            CountryFightMapPlayer mapPlayerTemp = fightPlayers[key];
            if (mapPlayerTemp.Response.Uid == winnerId)
            {
                result[0] = mapPlayerTemp;
            }
            else if (mapPlayerTemp.Response.Uid == loserId)
            {
                result[1] = mapPlayerTemp;
            }
        }

        return result;
    }
    #endregion

    protected override void AddViewHitTips()
    {
        AddViewTips(viewTipTrans.gameObject);
    }

    public GameObject prfabMenu;
    public CountryStrongholdMenu StrongholdMenu
    {
        get;
        set;
    }
    /// <summary>
    /// Closes the stronghold menu and also clears route lines unless a multi-step move is still in
    /// progress.
    /// </summary>
    internal void DelMenu()
    {
        DelMenu2();
        if (points == null || pathMoveIndex >= points.Count)
        {
            InitPathLineObjs();
        }
    }
    /// <summary>
    /// Destroys the open stronghold menu, if any, and hides the box button that belongs to it.
    /// </summary>
    internal void DelMenu2()
    {
        if (StrongholdMenu != null)
        {
            Utils.SetActive(StrongholdMenu.gameObject, false);
            Destroy(StrongholdMenu.gameObject);
        }
        StrongholdMenu = null;
        Utils.SetActive(boxButton.gameObject, false);
    }

    public CountryFightStronghold attackCity { get; set; }
    public CountryFightStronghold defenceCity { get; set; }

    /// <summary>
    /// Updates the people count of each listed point, passing the attacker's and defender's colour
    /// tags; unknown ids are skipped and nothing happens before the map response is known.
    /// </summary>
    public ClanFightPointPeopleListResponse PointPlayerNum
    {
        set
        {
            if (FightMain.Response != null)
            {
                ClanFightPointPeopleListResponse response = value;
                for (int i = 0, iMax = response.PeopleNumList.Count; i < iMax; i++)
                {
                    ClanFightPointPeopleResponse tempResponse = response.PeopleNumList[i];
                    for (int j = 0, jMax = strongholds.Count; j < jMax; j++)
                    {
                        if (strongholds[j].PointResponse != null && strongholds[j].PointResponse.Id == tempResponse.Id)
                        {
                            strongholds[j].SetPointPlayerNum(tempResponse, countryColor[FightMain.Response.AttackClanId - 1], countryColor[FightMain.Response.DefendClanId - 1]);
                            break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colour tags indexed by clan id minus one.
    /// </summary>
    string[] countryColor = new string[] { "[00f0ff]", "[00ff1e]", "[fa3333]" };

    /// <summary>
    /// ShowType 4 opens a dialog, 3 shows the tip at the player's current point (nothing while on a
    /// road), 5 and 6 show a banner that closes after 2.1 seconds, and any other type falls back to
    /// the given prefab and parent.
    /// </summary>
    protected override void AddViewTip(int prefabsId, GameObject mParnt, UIHintResponse response)
    {
        if (response.ShowType == 4)
        {
            DialogItem item = new DialogItem();
            item.dialogType = DialogType.TrumpetCountry;
            item.requestType = 69;
            item.confirmType = 0;
            item.content = response.WarningContent;
            SceneManager.Instance.noticeView.OpenDialog(item);
        }
        else if (response.ShowType == 3)
        {
            if (currentPlayerStrongholdIndex != -1)
            {
                AddViewTip2(Param.OTHER_TipCountry, strongholds[currentPlayerStrongholdIndex].gameObject, response.WarningContent);
            }
        }
        else if (response.ShowType == 5)
        {
            if (!string.IsNullOrEmpty(response.WarningContent))
            {
                // Cancelling first means each new banner restarts the 2.1 second timer instead of
                // being closed early by an older one.
                CancelInvoke("CloseCountryFightTip");
                Invoke("CloseCountryFightTip", 2.1f);
                Utils.SetActive(tranCountryTip.gameObject, true);
                AddViewTip2(Param.OTHER_TipCountry2, tranCountryTip.gameObject, response.WarningContent);

            }
        }
        else if (response.ShowType == 6)
        {
            if (!string.IsNullOrEmpty(response.WarningContent))
            {
                CancelInvoke("CloseCountryFightTip");
                Invoke("CloseCountryFightTip", 2.1f);
                Utils.SetActive(tranCountryTip.gameObject, true);
                AddViewTip2(Param.OTHER_TipCountry3, tranCountryTip.gameObject, response.WarningContent);

            }
        }
        else
        {
            AddViewTip2(prefabsId, mParnt, response.WarningContent);
        }
    }
    void CloseCountryFightTip()
    {
        Utils.SetActive(tranCountryTip.gameObject, false);
    }
    public Transform upgradeParnt;
    public UISlider sliderUpgrade;
    float upgradeTime;
    short upgradePointId;
    float maxUpgradeTime = 2.5f;
    float upgradeSpeed = 0.01f;
    /// <summary>
    /// 开始前端的升级
    /// </summary>
    public void StartPointUpgrade(short upgradePointId, int countryStrongholdIndex)
    {
        Utils.SetActive(upgradeParnt.gameObject, true);
        sliderUpgrade.transform.parent = strongholds[countryStrongholdIndex].transform;
        // The bar sits 142 units above the stronghold's origin.
        sliderUpgrade.transform.localPosition = new Vector3(0, 30 + 112, 0);
        sliderUpgrade.sliderValue = 1;
        this.upgradePointId = upgradePointId;
        // The guard keeps a single repeating timer; a second call while one runs only moves the
        // bar, refills it and replaces the point id.
        if (!isHasUpdata)
        {
            InvokeRepeating("UpdateUpgradeTime", 0, 0.01f);
            isHasUpdata = true;
        }
    }

    bool isHasUpdata;
    /// <summary>
    /// Each tick removes 0.0025, so a full bar needs 400 ticks, nominally 4 seconds at the 0.01
    /// second interval.
    /// </summary>
    void UpdateUpgradeTime()
    {
        sliderUpgrade.sliderValue -= 0.0025f;
        if (sliderUpgrade.sliderValue <= 0)
        {
            CloseUpgrade();
        }
    }
    /// <summary>
    /// Stops the timer, returns the bar to its parent, hides it and sends request type 3 with the
    /// stored point id.
    /// </summary>
    void CloseUpgrade()
    {
        isHasUpdata = false;
        CancelInvoke("UpdateUpgradeTime");
        sliderUpgrade.transform.parent = upgradeParnt;
        Utils.SetActive(upgradeParnt.gameObject, false);
        RequestFactory.SendClanFightRequest(3, upgradePointId);
    }

    /// <summary>
    /// Asks for confirmation; the dialog calls the named methods on this object.
    /// </summary>
    internal void ResetCountryFight()
    {
        DialogManager.instance.OpenDialog("修复按钮用于卡死、位置错乱，你要修复吗？", gameObject, "AcceptResetCountryFight", "OnCanelHeCheng");
    }
    /// <summary>
    /// Destroys every player marker immediately, clears every road's player list and sends request
    /// type 0 to ask for fresh state.
    /// </summary>
    void AcceptResetCountryFight()
    {
        foreach (int key in fightPlayers.Keys)
        {
            fightPlayers[key].SelfResponse = null;
            fightPlayers[key].DelPlayer2();
            Utils.SetActive(fightPlayers[key].gameObject, false);
            DestroyImmediate(fightPlayers[key].gameObject);
        }
        for (int i = 0, iMax = pathManager.Count; i < iMax; i++)
        {
            pathManager[i].ClearFightPlayer();
        }
        fightPlayers.Clear();
        RequestFactory.SendClanFightRequest(0, 0);
    }
    public int EndPointState
    {
        get;
        set;
    }
    CountryFightStronghold targetPoint;
    Vector3 vSavePoint = Vector3.zero;
    /// <summary>
    /// Plays the city capture sequence: closes the pop-up viewers, stores the panel position,
    /// springs to the city's quarter (vPointMove[1] for type 3, [2] for type 4) and locks dragging;
    /// other types only close viewers and store the position.
    /// </summary>
    internal void MovePoint(CountryFightStronghold cPoint)
    {
        SceneManager.Instance.RemoveScene(Scene_.s60901);
        SceneManager.Instance.RemoveScene(Scene_.s60904);
        SceneManager.Instance.RemoveScene(Scene_.s60905);
        SceneManager.Instance.RemoveScene(Scene_.s60906);
        SceneManager.Instance.RemoveScene(Scene_.s60907);
        SceneManager.Instance.RemoveScene(Scene_.s60909);
        vSavePoint = draggablePanel.gameObject.transform.localPosition;
        targetPoint = cPoint;
        if (cPoint.PointResponse.FunctionTypte == 3)
        {
            SpringPanel.Begin(draggablePanel.gameObject, vPointMove[1], 4f).onFinished = MoveCityPoint;
            draggablePanel.enabled = false;
        }
        else if (cPoint.PointResponse.FunctionTypte == 4)
        {
            SpringPanel.Begin(draggablePanel.gameObject, vPointMove[2], 4f).onFinished = MoveCityPoint;
            draggablePanel.enabled = false;
        }
    }
    /// <summary>
    /// Adds the capture effect, set to destroy itself after 3 seconds, and finishes the sequence 2
    /// seconds later.
    /// </summary>
    void MoveCityPoint()
    {
        Invoke("MoveCityPoint2", 2f);
        GameObject effect = Utils.getInst(targetPoint.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_CITY_ATTACK));
        SM_destroyThisTimedC destroy = effect.GetComponent<SM_destroyThisTimedC>();
        destroy.destroyTime = 3f;
    }
    /// <summary>
    /// Marks the end state, unlocks dragging and shows the census viewer if award data arrived
    /// during the animation.
    /// </summary>
    void MoveCityPoint2()
    {
        EndPointState = 1;
        draggablePanel.enabled = true;
        if (TempAwardResponse != null)
        {
            SceneManager.Instance.RemoveScene(Scene_.s60901);
            SceneManager.Instance.RemoveScene(Scene_.s60904);
            SceneManager.Instance.RemoveScene(Scene_.s60905);
            SceneManager.Instance.RemoveScene(Scene_.s60906);
            SceneManager.Instance.RemoveScene(Scene_.s60907);
            SceneManager.Instance.RemoveScene(Scene_.s60909);
            CountryCensusViewer cCensus = SceneManager.Instance.loadScene<CountryCensusViewer>(Scene_.s60908);
            cCensus.Response = TempAwardResponse;
            TempAwardResponse = null;
        }
    }
    /// <summary>
    /// True when the player's clan won, or when the attacker won and the player is not the
    /// defender, so helpers share the attacker's win; e.g. attacker 1, defender 2, own clan 3:
    /// winner 1 gives true and winner 2 gives false.
    /// </summary>
    public bool GetCuntryWin(int winCountryId)
    {
        if (FightMain.Response != null)
        {
            int iClan = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
            if (iClan == winCountryId)
            {
                return true;
            }
            else
            {
                if (FightMain.Response.AttackClanId == winCountryId)
                {
                    if (iClan != FightMain.Response.DefendClanId)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
