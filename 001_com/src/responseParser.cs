/*
 * Polls a queue of server responses from Unity's frame loop and routes each one into game caches,
 * manager singletons and whichever scene viewers are open. Awake installs a ResponseAdapter on
 * QueueCache before the first Update runs. Each tick that clears the time interval with the socket
 * connected dequeues at most one wrapper, may release a network UI lock, passes the wrapper to
 * RobotScript, then switches on responseType and casts the payload. Cases update an open viewer,
 * load a scene first, or park data in GameCache behind a locked scene. Equipment-wash responses go
 * through XiLianInfo, which switches again on a sub-type.
 */
using com.think.data.cache.player;
using UnityEngine;
using com.think.io;
using com.think.manager.guide;
using com.think.manager.message;
using com.think.manager.dialog;
using com.think.messages;
using com.think.data.cache.task;
using com.think.data.cache.package;
using com.think.data.cache.general;
using com.think.data.cache.cd;

using System;
using robot;
using com.think.data.function;
using Thrift.Protocol;
using com.think.manager.chat;
using System.Collections.Generic;
using com.think.data.cache.friend;
using com.think.manager.activite_Server;
using LitJson;

using com.think.data.cache.lockscene;

/// <summary>
/// As a MonoBehaviour it only runs once it is attached to an active GameObject, because Unity is
/// what calls Awake and Update. Its own state is just the timer fields and the stop flag. Every
/// other piece of state it reads or writes belongs to singletons (QueueCache, SceneManager, the
/// managers) or to static GameCache fields. It holds no reference to any viewer between ticks; each
/// case looks the viewer up again.
/// </summary>
public class ResponseParser : MonoBehaviour
{

    /// <summary>
    /// Smallest gap, in seconds of Time.time, between two dequeues. Because Update runs once per
    /// frame, the real gap rounds up to whole frames. At 60 fps (about 0.0167 s a frame) and the
    /// default 0.1, a response is handled roughly every 7th frame, so about 9 to 10 responses a
    /// second at most. Being public, it can be changed in the Inspector; a value of 0 lets one
    /// response through every frame.
    /// </summary>
    public float timeInterval = 0.1f;
    /// <summary>
    /// Time.time of the last tick that passed the throttle. Starting at 0 means the first response
    /// can only be handled once Time.time exceeds timeInterval. Time.time follows Time.timeScale,
    /// so while timeScale is 0 the clock stands still and no responses are taken from the queue.
    /// </summary>
    float last = 0f;
    /// <summary>
    /// When true, Update skips all work and the queue keeps filling. Nothing in this class assigns
    /// it, so within this file it stays false.
    /// </summary>
    bool mStop = false;

    // Use this for initialization
    void Awake()
    {
        // Awake runs before any Update on this component, so the adapter is in place on the
        // QueueCache singleton before the first dequeue. A second ResponseParser in the scene
        // would replace the adapter with a new instance in its own Awake.
        QueueCache.instance.Adapter = new ResponseAdapter();
    }

    // Update is called once per frame
    void Update()
    {
        // The comparison is strict. With last = 5.0 and interval 0.1, a frame at exactly 5.1 is
        // skipped and the next frame after it fires.
        if (Time.time > last + timeInterval && !mStop)
        {
            // The timestamp is taken before the connection and queue checks. A tick that finds the
            // socket down or the queue empty still uses up the interval, so retries happen at the
            // throttled rate rather than every frame.
            last = Time.time;
            // While disconnected the queue is left alone, so responses already queued are not
            // consumed or lost. They are handled once IsConnected is true again.
            if (!SocketClient.instance.IsConnected)
            {
				return;
            }
            // Only one wrapper is handled per tick, so a backlog drains at the throttle rate. For
            // example, 20 queued responses at the 0.1 s interval take about 2 seconds to work
            // through.
            ResponseWrapper m_responseWrapper = QueueCache.instance.dequeue();

            // A null result means there was nothing to handle on this tick; the next attempt waits
            // for the next interval.
            if (m_responseWrapper == null)
            {
                return;
            }
            // Script-execution responses never release a UI lock. Every other type is checked
            // against the lock table before dispatch, so the unlock happens before the viewer
            // receives its data.
            if (m_responseWrapper.responseType != Protocol.ResType_ExeScript)
            {
                // The network lock kind is passed so LockSceneManager can answer whether this
                // particular response type ends a network-wait lock. A type that is not registered
                // for that lock leaves the UI as it is.
                byte state = UI_Lock_Type.type_net;
                bool isUnlock = LockSceneManager.instance.isUnlock(m_responseWrapper.responseType, state);

                if (isUnlock)
                {
                    // This runs before the switch below. A case that fails its cast and throws has
                    // still already released the lock.
                    SceneManager.Instance.UnLockNetData();
                }
            }
            // The robot script sees every wrapper, including ExeScript and any type with no case
            // in the switch, and it does so before any cache or viewer is updated.
            robot.RobotScript.instance.OperationByResponseWrapper(m_responseWrapper);
            // Each case casts the payload with an explicit cast, which throws InvalidCastException
            // if the wrapper carries a different class. Unity then logs the exception and calls
            // Update again on the next frame, but this wrapper has already been dequeued and is
            // not seen again. Cases end at break, so exactly one handler runs per response.
            switch (m_responseWrapper.responseType)
            {
                //登录

                case Protocol.ResType_Login:
                    // This is the only case that uses "as", which yields null instead of throwing
                    // when the payload is some other class.
                    ServerResponse sResponse = m_responseWrapper.response as ServerResponse;
                    // The server id is kept in GameCache; the Play_Me case later reads it for the
                    // in-game statistics event.
                    GameCache.server_id = sResponse.Server_id;
                    // The login viewer only receives the response if that scene is currently
                    // loaded; otherwise the response reaches nothing but GameCache.
                    LoginViewScript loginViewer = SceneManager.Instance.getSceneViewer<LoginViewScript>(SceneId.LoginViewer);
                    if (loginViewer != null)
                    {
                        loginViewer.SResponse = sResponse;
                    }
                    // For a returning account the server list scene is loaded straight away; a new
                    // account stays on the login screen.
                    if (GameCache.hasOldAccount)
                    {
                        SceneManager.Instance.loadScene(SceneId.ServerListViewer);
                    }
                    break;
                case Protocol.ResType_ServerList:
                    ServerListResponse slr = (ServerListResponse)m_responseWrapper.response;
                    // ResType picks the screen. 0 fills an already open server list viewer, 1
                    // loads the player list scene and hands it the same response, and any other
                    // value is ignored after the robot script has seen it.
                    if (slr.ResType == 0)
                    {
                        ServerViewScript serverView = SceneManager.Instance.getSceneViewer<ServerViewScript>(SceneId.ServerListViewer);
                        if (serverView != null)
                        {
                            serverView.Response = slr;
                        }
                    }
                    else if (slr.ResType == 1)
                    {
                        // loadScene is used here instead of getSceneViewer, so this response goes
                        // through scene loading rather than only reaching a viewer that is already
                        // open.
                        PlayerListView playerListView = SceneManager.Instance.loadScene<PlayerListView>(SceneId.PlayerListViewer);
                        if (playerListView != null)
                        {
                            playerListView.Response = slr;
                        }
                    }
                    break;
                case Protocol.ResType_Account:
                    AccountResponse accountResponse = (AccountResponse)m_responseWrapper.response;
                    // The credentials are copied into GameCache first and then written to
                    // PlayerPrefs from those fields, so the cache and the stored values match.
                    GameCache.userName = accountResponse.UserName;
                    GameCache.userPassword = accountResponse.Password;
                    PlayerPrefs.SetString(GameCache.USER_NAME_KEY, GameCache.userName);
                    PlayerPrefs.SetString(GameCache.PASS_WORD_KEY, GameCache.userPassword);
                    // PlayerPrefs.Save writes the preferences to storage now instead of waiting
                    // for Unity to save them when the application quits, so a crash right after
                    // login does not lose the account.
                    PlayerPrefs.Save();
                    break;
                case Protocol.ResType_LoginServer:
                    LoginResponse login_response = (LoginResponse)m_responseWrapper.response;
                    // The session id is stored before the branch, so both the server-switch path
                    // and the device-info path run with the new session in QueueCache.
                    QueueCache.instance.SessionId = login_response.SessionId;
                    //切换游戏服务器
                    if (login_response.ServerId != 0)
                    {
                        if (GameInfo.instance.StaticsticsSelectGameServer)
                        {
                            // Statistics event 201/202 style call with a single key/value pair;
                            // the server id is converted to a string before it is passed.
                            AndroidGameSdk.enterUI(202, new string[] { "serverId" }, new object[] { Convert.ToString(login_response.ServerId) });
                        }
                        Utils.ConnectToServer(GameCache.sResponse.Remote_host, GameCache.sResponse.Remote_port);
                        SocketClient.instance.Disconnect();
                        RequestWrapper rw;
                        // The enter-game request is built through an out parameter from the client
                        // type and generalVersion, then handed to QueueCache for sending.
                        RequestFactory.GetEnterGameRequest(out rw, GameInfo.instance.ClientType, GameCache.generalVersion);
                        QueueCache.instance.sendRequest(rw);
                    }
                    else
                    {
                        // A ServerId of 0 means there is no server switch; only device info is
                        // gathered.
                        DeviceInfo.GetDeviceInfo();
                    }
                    break;
                case Protocol.ResType_Play_Me:
                    EnterGameResponse me_response = (EnterGameResponse)m_responseWrapper.response;
                    // The in-game flag and identity fields are set before any manager is
                    // initialised, so code that runs during the steps below can read them from
                    // GameCache.
                    GameCache.IsInGame = true;
                    GameCache.playerUserid = me_response.Player.User_id;
                    GameCache.accountId = me_response.Player.Account_id;
                    GameCache.lastestGuideId = me_response.Opration_id;
                    Logger.Log("gid:::" + GameCache.lastestGuideId + " / " + me_response.Ui_id);
                    // The guide id is compared with Config.FIRST_GUIDE to decide whether this is a
                    // newly created role. The first-role branch does not touch defaultSceneId
                    // here; the scene is overridden to CreatePlayerView further down, after the
                    // guide setup.
                    if (GameCache.lastestGuideId == Config.FIRST_GUIDE)
                    {
                        GameCache.IsFirstRole = true;
                    }
                    else
                    {
                        GameCache.IsFirstRole = false;
                        // Ui_id from the server becomes the starting scene. An id of 0 falls back
                        // to MainViewer, so a response with Ui_id 0 and a non-first guide id opens
                        // the main view.
                        SceneManager.Instance.defaultSceneId = me_response.Ui_id;
                        if (SceneManager.Instance.defaultSceneId == 0)
                            SceneManager.Instance.defaultSceneId = SceneId.MainViewer;
                    }

                    // Player attributes are applied from the whole response before the guide is
                    // initialised.
                    PlayerManager.instance.UpdateAllAttribute(me_response);


                    // The three guide calls run in a fixed order: init, then function states from
                    // the latest guide id, then the previous-guide marker from the same id. All
                    // three read the id stored a few lines above.
                    GuideManager.instance.init();
                    GuideManager.instance.initFunctionState(GameCache.lastestGuideId);                    
                    GuideManager.instance.loginSetPreId(GameCache.lastestGuideId);
                    // Asks for the bag view of the bag container with zero arguments. Unlike the
                    // factory calls that fill an out wrapper, nothing here is passed to
                    // QueueCache.sendRequest.
                    RequestFactory.GetPackageOperation(Protocol.Package.View_Bag, 0, 0, 0, Protocol.Package.Container_bag);
                    // This override runs after the Ui_id handling, so a first role always starts
                    // in character creation whatever scene the server sent.
                    if (GameCache.IsFirstRole)
                    {
                        SceneManager.Instance.defaultSceneId = SceneId.CreatePlayerView;
                    }
                    // The chosen start scene is registered with the UI-type lock, not opened
                    // directly.
                    SceneManager.Instance.AddLockScene(SceneManager.Instance.defaultSceneId, UI_Lock_Type.type_ui);
                    if (GameInfo.instance.StaticsticsInGame)
                    {
                        // Login statistics for the SDK. Keys and values are matched by position in
                        // the two arrays, so adding a field means inserting into both arrays at
                        // the same index. Level and server id are converted to strings; the other
                        // values are passed as they are.
                        AndroidGameSdk.enterUI(201,
                            new string[] { "roleName", "level", "serverId", "createtime", "uid", "serverName", "fightinCapacity", "rankingId", "mapId", "balance", "vipLevel" },
                            new object[] { me_response.Player.UserName, Convert.ToString(me_response.Player.PlayerLevel), Convert.ToString(GameCache.server_id),
                                "2013-11-14 10:56:55", GameCache.playerUserid, GameCache.sResponse.Server_name, me_response.Player.Fighting_capacity,
                                me_response.Player.Ranking_id, me_response.Player.Map_id, me_response.Player.Gold, me_response.Player.VipLvl });
                    }
                    break;
                case Protocol.ResType_General:
                    GeneralResponse g_response = (GeneralResponse)m_responseWrapper.response;
                    // The general's equipment is applied to the package cache before
                    // GeneralManager updates the general itself.
                    PackageManager.instance.UpdateGeneralEquip(g_response);
                    GeneralManager.instance.UpdateGeneral(g_response);
                    break;
                case Protocol.ResType_GeneralList:
                    GeneralListResponse generalListResponse = (GeneralListResponse)m_responseWrapper.response;
                    // After the general list is loaded, the next steps of the login data load are
                    // chained: the city data request is queued, then the activity quest request is
                    // made.
                    GeneralManager.instance.InitGeneralList(generalListResponse);
                    RequestWrapper request1;
                    RequestFactory.GetPlayerCityRequest(out request1, 0, 0);
                    QueueCache.instance.sendRequest(request1);

                    // This factory call takes no out wrapper and its result is not passed to
                    // sendRequest here.
                    RequestFactory.GetQuestRequest(0, TaskManager.TASK_Activity, 0);
                    break;
                case Protocol.ResType_PlayerBag:
                    PlayerBagResponse playerBagResponse = (PlayerBagResponse)m_responseWrapper.response;
                    // The full bag list replaces what PackageManager holds; the item and bag
                    // update cases below then patch it.
                    PackageManager.instance.InitBagList(playerBagResponse);

                    break;
                case Protocol.ResType_EquIntensify:
                    EquipmentIntensifyResponse ei_response = (EquipmentIntensifyResponse)m_responseWrapper.response;
                    // Only the bag part of the intensify response is applied; the other fields of
                    // the response are not read here.
                    PackageManager.instance.UpdateItem(ei_response.BagResponse);

                    break;
                case Protocol.ResType_PlayerKnowledgeList:
                    PlayerKnowledgeResponse pkr = (PlayerKnowledgeResponse)m_responseWrapper.response;
                    KnowledgeViewScript kView = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(SceneId.KnowledgeViewer);
                    if (kView != null)
                    {
                        // The knowledge list and the single-upgrade response go to two different
                        // setters on the same viewer, and both are skipped if the viewer is not
                        // open.
                        kView.Knowledges = pkr;
                    }
                    break;
                case Protocol.ResType_PlayerKnowledgeUpgrade:
                    PlayerKnowledgeUpgradeResponse pkur = (PlayerKnowledgeUpgradeResponse)m_responseWrapper.response;
                    KnowledgeViewScript kv = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(SceneId.KnowledgeViewer);
                    if (kv != null)
                    {
                        kv.Knowledge = pkur;
                    }
                    break;
                case Protocol.ResType_PlayerBagItemUpdateList:
                    PlayerBagItemsUpdateListResponse pbiul_response = (PlayerBagItemsUpdateListResponse)m_responseWrapper.response;
                    // The list case and the single-item case below call the same PackageManager
                    // method, once with the item list and once with the single response.
                    PackageManager.instance.UpdateBagPackageItem(pbiul_response.ItemsList);
                    break;
                case Protocol.ResType_PlayerBagItemUpdate:
                    PlayerBagItemUpdateResponse piur_response = (PlayerBagItemUpdateResponse)m_responseWrapper.response;
                    PackageManager.instance.UpdateBagPackageItem(piur_response);
                    break;
                case Protocol.ResType_BagUpdate:
                    BagResponse bag_response = (BagResponse)m_responseWrapper.response;
                    PackageManager.instance.UpdateBagResponse(bag_response);
                    break;

                case Protocol.ResType_PlayerFight:
                    PlayerFightResponse playerFightResponse = (PlayerFightResponse)m_responseWrapper.response;
                    // processFightResponse takes no argument, so the fight response is left in
                    // GameCache.fightResp for it before the call.
                    GameCache.fightResp = playerFightResponse;
                    SceneManager.Instance.processFightResponse();

                    break;

                case Protocol.ResType_Warning:

                    WarningResponse warning = (WarningResponse)m_responseWrapper.response;
                    // Warning type 6 is a helper tip. It goes to the conquer map if that is open,
                    // else to the dungeon map, else into the static HelpMMScript.listTips list,
                    // where it stays when no map is open. Type 99 loads the OhYeahView scene.
                    // Every other type is shown through DialogManager.
                    if (warning.Type == 6)
                    {
                        ConquerMapViewScript conquerview = SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(SceneId.ConquerMapViewer);
                        if (conquerview == null)
                        {
                            DungeonViewScript dungeonViewer = SceneManager.Instance.getSceneViewer<DungeonViewScript>(SceneId.DungeonMapViewer);
                            if (dungeonViewer == null)
                            {
                                HelpMMScript.listTips.Add(warning.WarningContent);
                            }
                            else
                            {
                                dungeonViewer.AddHelpMM(warning.WarningContent);
                            }
                        }
                        else
                        {
                            conquerview.AddHelpMM(warning.WarningContent);
                        }
                    }
                    else if (warning.Type == 99)
                    {
                        OhYeahView ohyeah = SceneManager.Instance.loadScene<OhYeahView>(SceneId.OhYeahView);
                        // A UnityEngine.Object converts to false when it is null or has been
                        // destroyed, so this check also skips a viewer whose GameObject is gone.
                        if (ohyeah)
                        {
                            // The reward name is cleared, so a previous value does not stay on the
                            // view; the warning text is shown as the description.
                            ohyeah.RewardName = string.Empty;
                            ohyeah.RewardDesc = warning.WarningContent;
                        }
                    }
                    else
                    {
                        DialogManager.instance.Warning = warning;
                    }

                    break;
                // Having a case here means nothing else is done for this type beyond the unlock
                // check and the robot script above.
                case Protocol.ResType_AppendFood:
                    break;

                case Protocol.ResType_Construct:

                    // A construct response replaces one building in the cached city list. It does
                    // nothing when the city list has never been loaded.
                    ConstructResponse buildingResponse = (ConstructResponse)m_responseWrapper.response;

                    if (GameCache.playerCities != null)
                    {
                        // foreach gives no index, so i counts positions alongside the loop to find
                        // the slot to overwrite.
                        int i = 0;

                        foreach (ConstructResponse buildingResponse2 in GameCache.playerCities.ConstructResponseList)
                        {
                            //替换
                            if (buildingResponse.ConstructType == buildingResponse2.ConstructType)
                            {
                                // The entry with the same ConstructType is overwritten. The break
                                // right after the assignment means the enumeration never continues
                                // after the list changes. If no entry matches, the list is left
                                // unchanged and only the viewers below receive the building.
                                GameCache.playerCities.ConstructResponseList[i] = buildingResponse;
                                break;
                            }

                            i++;
                        }
                        // Both viewers get the building only inside the null check on
                        // playerCities, so with no city cache even open viewers are not updated.
                        BuildInfoViewScript bInfoViewer = SceneManager.Instance.getSceneViewer<BuildInfoViewScript>(SceneId.Build2View);
                        if (bInfoViewer != null)
                            bInfoViewer.Response = buildingResponse;
                        MainViewScript mainViewer = SceneManager.Instance.getSceneViewer<MainViewScript>(SceneId.MainViewer);
                        if (mainViewer != null)
                            mainViewer.buildings.SingleBuilding = buildingResponse;
                    }
                    break;
                case Protocol.ResType_PlayerCityList:
                    PlayerCityResponse playerCityResponse = (PlayerCityResponse)m_responseWrapper.response;
                    // The whole city list replaces the cache; later construct responses patch
                    // entries in this object.
                    GameCache.playerCities = playerCityResponse;
                    MainViewScript cityViewer = SceneManager.Instance.getSceneViewer<MainViewScript>(SceneId.MainViewer);
                    if (cityViewer != null)
                        cityViewer.buildings.Response = playerCityResponse;
                    break;
                case Protocol.ResType_CdTime:
                    CDTimeResponse cr = (CDTimeResponse)m_responseWrapper.response;
                    // A single cool-down is merged into CDTimeManager; the list case below
                    // initialises the whole set.
                    CDTimeManager.instance.UpdateCDTimeResponse(cr);
                    break;
                // The done notice has no handler of its own.
                case Protocol.ResType_CdTime_Done:
                    break;
                case Protocol.ResType_CdTime_List:
                    CDTimeListResponse csr = (CDTimeListResponse)m_responseWrapper.response;
                    CDTimeManager.instance.InitCdTimeList(csr);
                    break;

                case Protocol.ResType_RecruitGeneral:
                    RecruitGeneralResponse rgResp = (RecruitGeneralResponse)m_responseWrapper.response;
                    // Both flags together decide the effect. A successful recruit adds the general
                    // object, a successful dismissal (IsRecruit false) removes by General_id, and
                    // a failed request changes nothing.
                    if (rgResp.IsRecruit && rgResp.IsSuccess)
                    {
                        GeneralManager.instance.AddGeneral(rgResp.General);
                    }
                    else if (!rgResp.IsRecruit && rgResp.IsSuccess)
                    {
                        GeneralManager.instance.RemoveGeneral(rgResp.General_id);
                    }
                    break;
                case Protocol.ResType_Confirmation:
                    ConfirmmationResponse confirmation = (ConfirmmationResponse)m_responseWrapper.response;
                    // The confirmation is assigned to DialogManager, which is not tied to any
                    // scene, so it is handled even when no particular viewer is open.
                    DialogManager.instance.Confirm = confirmation;
                    break;
                case Protocol.ResType_EmbattleList:
                    EmbattleListResponse embattleListResponse = (EmbattleListResponse)m_responseWrapper.response;
                    MatrixViewScript embattleListView = SceneManager.Instance.getSceneViewer<MatrixViewScript>(SceneId.MatrixViewer);
                    if (embattleListView != null)
                    {
                        embattleListView.EmbattleListResponse = embattleListResponse;
                    }
                    break;
                case Protocol.ResType_UpdatePlayerAttribute:
                    UpdatePlayerAttributeResponse upar = (UpdatePlayerAttributeResponse)m_responseWrapper.response;
                    // The single-attribute update passes all four value forms, integer, long and
                    // string, together with the attribute id; the list case below passes the whole
                    // response instead.
                    PlayerManager.instance.UpdateAttribute(upar.Attribute_id, upar.Attribute_value, upar.Attribute_value_long, upar.Attribute_str);

                    break;
                case Protocol.ResType_UpdatePlayerAttributeList:
                    UpdatePLayerAttributeListResponse uparl = (UpdatePLayerAttributeListResponse)m_responseWrapper.response;
                    PlayerManager.instance.UpdateAttribute(uparl);

                    break;

                case Protocol.ResType_PlayerBagOpenNum:
                    BagOpenCellResponse bcr = (BagOpenCellResponse)m_responseWrapper.response;
                    // The static unlock limit is set first, so both bag viewers read the new value
                    // when they refresh. Either viewer may be closed, and each is checked on its
                    // own.
                    PackageManager.PlayerBagUnLoackMaxNum = bcr.Index;

                    PackageViewScript packViews = SceneManager.Instance.getSceneViewer<PackageViewScript>(SceneId.PackageBagViewer);
                    if (packViews != null)
                    {
                        packViews.UpdateUnLock();
                    }

                    NewPackageBagViewer npbv = SceneManager.Instance.getSceneViewer<NewPackageBagViewer>(SceneId.ItemBagViewer);
                    if (npbv != null)
                    {
                        npbv.UpdateUnLock();
                    }

                    break;
                case Protocol.ResType_PlayerWashPoint:
                    PlayerWashPointResponse pwpr = (PlayerWashPointResponse)m_responseWrapper.response;
                    CultureViewScript cvs = SceneManager.Instance.getSceneViewer<CultureViewScript>(SceneId.CultureViewer);
                    if (cvs != null)
                    {
                        cvs.UpdateView(pwpr);
                    }

                    break;
                case Protocol.ResType_UpdateGeneralAttribute:
                    UpdateGeneralAttributeResponse ugar = (UpdateGeneralAttributeResponse)m_responseWrapper.response;
                    GeneralManager.instance.UpdateGeneral(ugar);
                    break;
                case Protocol.ResType_LegionFight:
                    LegionFightResponse lfr = (LegionFightResponse)m_responseWrapper.response;
                    // The legion fight is stored in GameCache before the scene loads, because
                    // loadScene is given only the scene id.
                    GameCache.legionFightResponse = lfr;
                    SceneManager.Instance.loadScene(SceneId.LampWarFightView);

                    break;
                case Protocol.ResType_DungeonModel:
                    DungeonModelResponse dmr = (DungeonModelResponse)m_responseWrapper.response;
                    // IsNewDungeon picks the target. When it is set, the response goes only to the
                    // DungeonMapViewScript registered under scene id 60220. Otherwise the cached
                    // dungeon map is patched and the viewers under DungeonMapViewer are updated.
                    if (GameCache.IsNewDungeon)
                    {
                        DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if (dmvs)
                        {
                            dmvs.MapModeResponse = dmr;
                        }
                    }
                    else
                    {
                        // The cache is only patched when a map is cached and the response belongs
                        // to the dungeon that map currently shows. A response for another dungeon
                        // skips the merge.
                        if (GameCache.dungeonMapResponse != null && dmr.DungeonId == GameCache.dungeonMapResponse.CurrentDungeonId)
                        {
                            bool isAdd = false;
                            // The entry with the same DungeonMapID is replaced; if none matches,
                            // the entry is appended. For example, with cached map ids [1, 2], an
                            // incoming id 2 replaces the second entry and an incoming id 3 is
                            // added as a third.
                            for (int i = 0; i < GameCache.dungeonMapResponse.DungeonModelResponseList.Count; ++i)
                            {
                                if (dmr.DungeonMapID == GameCache.dungeonMapResponse.DungeonModelResponseList[i].DungeonMapID)
                                {
                                    GameCache.dungeonMapResponse.DungeonModelResponseList[i] = dmr;
                                    isAdd = true;
                                    break;
                                }
                            }
                            if (!isAdd)
                            {
                                GameCache.dungeonMapResponse.DungeonModelResponseList.Add(dmr);
                            }
                            // DungeonViewScript and DungeonViewer are both looked up under the
                            // same scene id with different component types; whichever the loaded
                            // scene carries gets the data.
                            DungeonViewScript dvs = SceneManager.Instance.getSceneViewer<DungeonViewScript>(SceneId.DungeonMapViewer);
                            if (dvs)
                            {
                                dvs.DungeonResponse = dmr;
                            }
                        }

                        // This update sits outside the dungeon-id check, so DungeonViewer receives
                        // the response even when the cache merge was skipped.
                        DungeonViewer nl = SceneManager.Instance.getSceneViewer<DungeonViewer>(SceneId.DungeonMapViewer);
                        if (nl != null)
                        {
                            nl.DungeonModelResponse = dmr;
                        }
                    }
                    break;
                case Protocol.ResType_DungeonModelList:
                    DungeonMapResponse dmar_r = (DungeonMapResponse)m_responseWrapper.response;
                    if (GameCache.IsNewDungeon)
                    {
                        DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if (dmvs)
                        {
                            dmvs.Response = dmar_r;
                        }
                    }
                    else
                    {
                        // In the non-new path the whole map list becomes the cache that the
                        // single-model case above merges into. initViewInfo takes no argument, so
                        // the view reads the data through that cache.
                        GameCache.dungeonMapResponse = dmar_r;
                        DungeonViewScript dungeon = SceneManager.Instance.getSceneViewer<DungeonViewScript>(SceneId.DungeonMapViewer);
                        if (dungeon != null)
                        {
                            dungeon.initViewInfo();
                        }
                        DungeonViewer nl = SceneManager.Instance.getSceneViewer<DungeonViewer>(SceneId.DungeonMapViewer);
                        if (nl != null)
                        {
                            nl.Response = dmar_r;
                        }
                    }
                    break;
                case Protocol.ResType_DungeonGeneral:
                    DungeonGeneralModelResponse dgr = (DungeonGeneralModelResponse)m_responseWrapper.response;
                    // As with the other dungeon cases, the IsNewDungeon flag picks between the
                    // viewer under scene id 60220 and NormalLevelView; only one of them ever
                    // receives the response.
                    if (GameCache.IsNewDungeon)
                    {
                        DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if (dmvs)
                        {
                            dmvs.PointModeResponse = dgr;
                        }
                    }
                    else
                    {
                        NormalLevelView nl = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
                        if (nl)
                        {
                            nl.UpdateDungeonGeneral(dgr);
                        }
                    }
                    break;
                case Protocol.ResType_DungeonGeneralList:
                    DungeonGeneralListResponse dglr_r = (DungeonGeneralListResponse)m_responseWrapper.response;

                    if (GameCache.IsNewDungeon)
                    {
                        DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if (dmvs)
                        {
                            dmvs.GeneralListResponse = dglr_r;
                        }
                    }
                    else
                    {
                        NormalLevelView nl = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
                        if (nl != null)
                        {
                            nl.DungeonList = dglr_r;
                        }
                    }
                    break;
                case Protocol.ResType_GVE:
                    Player_GVE_InfoListResponse gveresp = (Player_GVE_InfoListResponse)m_responseWrapper.response;
                    // The GVE list is cached and then the group scene loads; its viewer gets no
                    // direct reference from here.
                    GameCache.gveInfoResponse = gveresp;
                    SceneManager.Instance.loadScene(SceneId.GroupViewer);
                    break;
                case Protocol.ResType_GVEListInfo:
                    Player_GVE_InfoResponse gverespi = (Player_GVE_InfoResponse)m_responseWrapper.response;
                    GroupViewScript group = SceneManager.Instance.getSceneViewer<GroupViewScript>(SceneId.GroupViewer);
                    if (group != null)
                    {
                        group.ListInfoResponse = gverespi;
                    }
                    break;
                case Protocol.ResType_DissolutionGVE:
                    GVE_DissolutionResponse dissolutionResponse = (GVE_DissolutionResponse)m_responseWrapper.response;
                    GroupViewScript groupv = SceneManager.Instance.getSceneViewer<GroupViewScript>(SceneId.GroupViewer);
                    if (groupv != null)
                    {
                        // Dissolution receives the instance id and a bool that is true only when
                        // Type equals 1.
                        groupv.Dissolution(dissolutionResponse.Instance_id, dissolutionResponse.Type == 1);
                    }
                    break;
                case Protocol.ResType_Collect:
                    {
                        CollectResponse collectResponse = (CollectResponse)m_responseWrapper.response;
                        // The cool-down in a collect response is applied to CDTimeManager even
                        // when the collection viewer is closed.
                        CDTimeManager.instance.UpdateCDTimeResponse(collectResponse.CdTimeResponse);
                        CollectionViewScript collection = SceneManager.Instance.getSceneViewer<CollectionViewScript>(SceneId.CollectionViewer);
                        if (collection != null)
                        {
                            collection.Response = collectResponse;
                        }
                    }
                    break;
                case Protocol.ResType_Train:
                    PlayerTrainResponse trainResponse = (PlayerTrainResponse)m_responseWrapper.response;
                    TrainView trainView = SceneManager.Instance.getSceneViewer<TrainView>(SceneId.TrainViewer);
                    if (trainView != null)
                    {
                        trainView.Response = trainResponse;
                    }
                    break;
                case Protocol.ResType_TrainList:
                    PlayerTrainListResponse trainResponses = (PlayerTrainListResponse)m_responseWrapper.response;
                    // Type 9 goes to the TrainSquartView registered under scene id 60037; every
                    // other type goes to the regular train viewer.
                    if (trainResponses.Type == 9)
                    {
                        TrainSquartView tsv = SceneManager.Instance.getSceneViewer<TrainSquartView>(60037);
                        if (tsv)
                        {
                            tsv.TrainResponse = trainResponses; 
                        }
                    }
                    else
                    {
                        TrainView tv = SceneManager.Instance.getSceneViewer<TrainView>(SceneId.TrainViewer);
                        if (tv)
                        {
                            tv.Responses = trainResponses;  
                        }
                    }
                    break;

                case Protocol.ResType_DungeonFight:
                    DungeonFightResponse fightResponse = (DungeonFightResponse)m_responseWrapper.response;
                    // Scene id 60217 is tried first and 60216 only if that lookup returns null, so
                    // when both are open only the first gets the fight result.
                    DungeonAutoFightViewScript autoFight = SceneManager.Instance.getSceneViewer<DungeonAutoFightViewScript>(60217);
                    if (autoFight == null)
                        autoFight = SceneManager.Instance.getSceneViewer<DungeonAutoFightViewScript>(60216);
                    if (autoFight)
                    {
                        autoFight.FResponse = fightResponse; 
                    }
                    break;
                case Protocol.ResType_Conscript:
                    ConscriptResponse conscript = (ConscriptResponse)m_responseWrapper.response;
                    CollectSoliderViewScript consView = SceneManager.Instance.getSceneViewer<CollectSoliderViewScript>(SceneId.CollectSoliderViewer);
                    if (consView != null)
                    {
                        consView.Response = conscript;
                    }
                    break;
                case Protocol.ResType_Food:
                    FoodResponse food = (FoodResponse)m_responseWrapper.response;
                    GarinViewScript garView = SceneManager.Instance.getSceneViewer<GarinViewScript>(SceneId.GarinViewer);
                    if (garView != null)
                    {
                        // The food response is unpacked into five separate arguments rather than
                        // passed as an object.
                        garView.initInfo(food.Multiple, food.TradeVolume, food.MaxTradeVolume, food.Applanet, food.Market);
                    }
                    break;
                case Protocol.ResType_Quest://任务
                    QuestResponse questResp = (QuestResponse)m_responseWrapper.response;
                    // The quest cases all go to TaskManager whether or not any task screen is
                    // open: a single quest, a progress update, the full list and notifications.
                    TaskManager.instance.UpdateQuest(questResp);
                    break;
                case Protocol.ResType_QuestProgress:
                    QuestProgressResponse questProgress = (QuestProgressResponse)m_responseWrapper.response;
                    TaskManager.instance.UpdateQuestInfo(questProgress);
                    break;
                case Protocol.ResType_QuestsResponse:
                    QuestListResponse questListResp = (QuestListResponse)m_responseWrapper.response;
                    TaskManager.instance.Response = questListResp;
                    break;
                case Protocol.ResType_RankingResponse:
                    RankingResponse rankingResponse = (RankingResponse)m_responseWrapper.response;
                    ArenaViewScript arenaView = SceneManager.Instance.getSceneViewer<ArenaViewScript>(SceneId.ArenaViewer);
                    if (arenaView)
                    {
                        arenaView.Response = rankingResponse;
                    }
                    // The arena cool-down is applied to CDTimeManager even when the arena viewer
                    // is closed.
                    CDTimeManager.instance.UpdateCDTimeResponse(rankingResponse.CdTime);
                    break;
                case Protocol.ResType_QuestNotify:
                    QuestNotifyResponse questNotify = (QuestNotifyResponse)m_responseWrapper.response;
                    TaskManager.instance.NotifyResponse = questNotify;
                    break;
                case Protocol.ResType_HeroRanking:
                    HeroRankingResponse heroRankingResponse = (HeroRankingResponse)m_responseWrapper.response;
                    ArenaHeroesScript heroes = SceneManager.Instance.getSceneViewer<ArenaHeroesScript>(SceneId.HeroesArenaViewer);
                    if (heroes != null)
                        heroes.response = heroRankingResponse;
                    break;
                case Protocol.ResType_ItemSynthesizeMaterial:
                    ItemSynthesizeMaterialResponse isMaterial = (ItemSynthesizeMaterialResponse)m_responseWrapper.response;
                    PackageManager.instance.UpdateItemSynthesizeMaterial(isMaterial);
                    break;
                case Protocol.ResType_BossDungeonList:
                    BossDungeonGeneralListResponse bossDungeonListResponse = (BossDungeonGeneralListResponse)m_responseWrapper.response;
                    // Both boss dungeon cases look up the viewer by scene id 60022 as
                    // HerolLevelView; the list and the single result go to two different
                    // properties.
                    HerolLevelView dungeonGeneralView = SceneManager.Instance.getSceneViewer<HerolLevelView>(60022);
                    if (dungeonGeneralView)
                    {
                        dungeonGeneralView.BossDungeonListResponse = bossDungeonListResponse;
                    }
                    break;
                case Protocol.ResType_BossDungeon:
                    BossDungeonGeneralResponse bossResponse = (BossDungeonGeneralResponse)m_responseWrapper.response;
                    HerolLevelView bossGeneralView = SceneManager.Instance.getSceneViewer<HerolLevelView>(60022);
                    if(bossGeneralView)
                    {
						bossGeneralView.BossDungeonResponse = bossResponse;
                    }
                    break;
                case Protocol.ResType_DungeonUpdateGeneral:
					DungeonGeneralResponse updateViewResponse = (DungeonGeneralResponse)m_responseWrapper.response;
					// In the new-dungeon path only the inner DungeonGeneralModelResponse is passed
					// on; the older view receives the whole wrapper response.
					if(GameCache.IsNewDungeon){
					    DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if (dmvs)
                        {
                            dmvs.PointModeResponse = updateViewResponse.DungeonGeneralModelResponse;
                        }

					}else{
						NormalLevelView normalLevelViewer = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
						if (normalLevelViewer != null)
						{
						    normalLevelViewer.UpdateDungeonGeneral(updateViewResponse);
						}
					}
                    break;
                case Protocol.ResType_OrdnanceBusinessman:
                    OrdnanceBusinessmanResponse ordnanceBusinessman = (OrdnanceBusinessmanResponse)m_responseWrapper.response;
                    WeiPaiViewScript weipaiViewerScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                    if (weipaiViewerScript != null)
                    {
                        weipaiViewerScript.UpdateOrdnanceBusinessmanResponse(ordnanceBusinessman);
                    }
                    break;
                case Protocol.ResType_AddOrdnanceBag:
                    OrdnanceBagResponse ordnanceBagResponse = (OrdnanceBagResponse)m_responseWrapper.response;
                    // ContainerType 1 selects the main ordnance view, and any other value selects
                    // the ordnance package view. The exclusive ordnance view below receives the
                    // response in either case.
                    if (ordnanceBagResponse.ContainerType == 1)
                    {
                        WeiPaiViewScript weiPaiViewScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                        if (weiPaiViewScript)
                        {
                            weiPaiViewScript.AddOrdnanceBagResponse(ordnanceBagResponse);
                        }
                    }
                    else
                    {
                        WeiPaiPackageViewScript weiPaiPackageViewScript = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(SceneId.WeiPaiPackageView);
                        if (weiPaiPackageViewScript)
                        {
                            weiPaiPackageViewScript.AddOrdnanceBagResponse(ordnanceBagResponse);
                        }
                    }

                    ExclusiveOrdnanceViewScript eos = SceneManager.Instance.getSceneViewer<ExclusiveOrdnanceViewScript>(SceneId.PersonalExclusiveView);
                    if (eos)
                    {
                        eos.TempOrdnanceResponse = ordnanceBagResponse;
                    }

                    break;
                case Protocol.ResType_PlayerOrdnanceBag:
                    PlayerOrdnanceBagResponse playerOrdnanceBagResponse = (PlayerOrdnanceBagResponse)m_responseWrapper.response;
                    // The bag type shows in the main ordnance view; any other type goes to the
                    // package view.
                    if (playerOrdnanceBagResponse.Type == Protocol.Ordnance.Type_bag)
                    {
                        WeiPaiViewScript weiPaiViewScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                        if (weiPaiViewScript != null)
                        {
                            weiPaiViewScript.Response = playerOrdnanceBagResponse;
                        }
                    }
                    else
                    {
                        WeiPaiPackageViewScript weiPaiPackageViewScript = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(SceneId.WeiPaiPackageView);
                        if (weiPaiPackageViewScript != null)
                        {
                            weiPaiPackageViewScript.Response = playerOrdnanceBagResponse;
                        }
                    }
                    break;
                case Protocol.ResType_DelPlayerOrdnance:
                    DeletePlayerOrdnanceResponse delPlayerOrdnanceResponse = (DeletePlayerOrdnanceResponse)m_responseWrapper.response;
                    if (delPlayerOrdnanceResponse.ContainerType == 1)
                    {
                        WeiPaiViewScript weiPaiViewScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                        if (weiPaiViewScript)
                        {
                            // The main view's delete takes two extra flags (true, false); the
                            // package view's delete takes only the response.
                            weiPaiViewScript.DelPlayerOrdnanceResponse(delPlayerOrdnanceResponse, true, false);
                        }
                    }
                    else
                    {
                        WeiPaiPackageViewScript weiPaiPackageViewScript = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(SceneId.WeiPaiPackageView);
                        if (weiPaiPackageViewScript)
                        {
                            weiPaiPackageViewScript.DelPlayerOrdnanceResponse(delPlayerOrdnanceResponse);
                        }
                    }
                    break;
                case Protocol.ResType_ExchangeOrdnanceList:
                    ListExchangeOrdnanceResponse listExchangeOrdnanceResponse = (ListExchangeOrdnanceResponse)m_responseWrapper.response;
                    WeiPaiViewScript1 weiPaiViewScript1 = SceneManager.Instance.getSceneViewer<WeiPaiViewScript1>(SceneId.WeiPaiJinDianView);
                    if (weiPaiViewScript1)
                    {
                        weiPaiViewScript1.Response = listExchangeOrdnanceResponse;
                    }
                    break;
                case Protocol.ResType_DelListPlayerOrdnance:
                    ListDeletePlayerOrdnanceResponse listDeletePlayerOrdnanceResponse = (ListDeletePlayerOrdnanceResponse)m_responseWrapper.response;
                    // The same container split as the single delete: 1 goes to the main view's
                    // list setter, anything else to the package view's method.
                    if (listDeletePlayerOrdnanceResponse.ContainerType == 1)
                    {
                        WeiPaiViewScript weiPaiViewScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                        if (weiPaiViewScript)
                        {
                            weiPaiViewScript.DelListResponse = listDeletePlayerOrdnanceResponse;
                        }
                    }
                    else
                    {
                        WeiPaiPackageViewScript packageViewScript = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(SceneId.WeiPaiPackageView);
                        if (packageViewScript)
                        {
                            packageViewScript.DelListPlayerOrdnanceResponse(listDeletePlayerOrdnanceResponse);
                        }
                    }
                    break;
                case Protocol.ResType_PlayerOrdnanceBag1:
                    PlayerYiJianOrdnanceBagResponse playerYiJianOrdnanceBagResponse = (PlayerYiJianOrdnanceBagResponse)m_responseWrapper.response;
                    WeiPaiViewScript jweiPaiViewScript = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(SceneId.WeiPaiView);
                    if (jweiPaiViewScript != null)
                    {
                        jweiPaiViewScript.YiJianReResponse = playerYiJianOrdnanceBagResponse;
                    }
                    break;
                case Protocol.ResType_UIHint:
                    UIHintResponse uiHintResponse = (UIHintResponse)m_responseWrapper.response;
                    // The hint is sent to whichever viewer is registered under the id carried in
                    // the response, using the non-generic lookup, so any SceneViewer type can
                    // receive it.
                    SceneViewer uiViewer = SceneManager.Instance.getSceneViewer(uiHintResponse.UiID);
                    if (uiViewer != null)
                    {
                        TipScript.TipMessage tipMessage = null;
                        // A message is built only when there is text or an icon. When both are
                        // null, appendTip is called with null.
                        if (uiHintResponse.WarningContent != null || uiHintResponse.Icon != null)
                        {
                            tipMessage = new TipScript.TipMessage();
                            tipMessage.label = uiHintResponse.WarningContent;
                            tipMessage.spriteName = uiHintResponse.Icon;
                            tipMessage.index = uiHintResponse.Index;
                        }
                        uiViewer.appendTip(tipMessage);
                    }
                    break;
                case Protocol.ResType_ActivityList:
                    ListActivityResponse listActivityResponse = (ListActivityResponse)m_responseWrapper.response;
                    ActiveteListViewScript ac = SceneManager.Instance.getSceneViewer<ActiveteListViewScript>(SceneId.ActiveListViewer);
                    if (ac != null) ac.Response = listActivityResponse;
                    break;
                case Protocol.ResType_BossFightMenu:
                    BossFightMenuResponse bossFightMenuResponse = (BossFightMenuResponse)m_responseWrapper.response;
                    BossFightViewScript bossFightViewScript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    // If the boss fight view is open it gets the menu directly. Otherwise the menu
                    // is cached and a lock-scene item for BossFightViewer with the world-map lock
                    // style is added, so the data is kept until that view exists. The same pattern
                    // is used for the synopsis and people-count responses below.
                    if(bossFightViewScript!=null){
                        bossFightViewScript.BossFightMenu = bossFightMenuResponse;
                    }else{
                        GameCache.bossFightMenuResponse = bossFightMenuResponse;
                        LockSceneItem lockSceneItem = new LockSceneItem();
                        lockSceneItem.SceneId = SceneId.BossFightViewer;
                        lockSceneItem.Style = UI_Lock_Type.type_worldmap;
                        SceneManager.Instance.AddLockScene(lockSceneItem);
                    }
                    break;
                case Protocol.ResType_BossFight:
                    BossFightResponse bossFightResponse = (BossFightResponse)m_responseWrapper.response;
                    BossFightViewScript bvscript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(bvscript!=null){
                        // RealHP is assigned before SetHp(true) is called, so the health display
                        // is refreshed from the boss HP in this response.
                        bvscript.bossFightInfo.Response = bossFightResponse;
                        bvscript.bossViewInfo.RealHP = bossFightResponse.Boss_hp;
                        bvscript.bossViewInfo.SetHp(true);
                    }
                    break;
                case Protocol.ResType_ListPlayerBossFight:
                    ListPlayerBossFightResponse listPlayerBossFightResponse = (ListPlayerBossFightResponse)m_responseWrapper.response;
                    BossFightViewScript fbvscript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(fbvscript!=null){
                        fbvscript.ListPlayerBossFight = listPlayerBossFightResponse;
                    }
                    break;
                case Protocol.ResType_PlayerBossFightResult:
                    BossFightResultResponse playerBossFightResultResponse = (BossFightResultResponse)m_responseWrapper.response;
                    BossFightViewScript pBossFightViewScript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(pBossFightViewScript!=null){
                        pBossFightViewScript.PlayerBossFightResult = playerBossFightResultResponse; 
                    }
                    break;
                case Protocol.ResType_PlayerBossFightHarm:
                    PlayerBossFightHarmResponse playerBossFightHarmResponse = (PlayerBossFightHarmResponse)m_responseWrapper.response;
                    BossFightViewScript playerBossFightScript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(playerBossFightScript!=null){
                        playerBossFightScript.PlayerBossfightharm = playerBossFightHarmResponse;
                    }
                    break;
                case Protocol.ResType_getPlayerBossFight:
                    PlayerBossFightResponse bossPlayerResponse = (PlayerBossFightResponse)m_responseWrapper.response;
                    BossFightViewScript playerScript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(playerScript!=null){
                        playerScript.bossPlayerResponse = bossPlayerResponse;
                    }
                    break;
                case Protocol.ResType_addBossFightTips:
                    BossFightTheEndResponse bossEndResponse = (BossFightTheEndResponse)m_responseWrapper.response;
                    BossFightViewScript endBossViewScript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(endBossViewScript!=null){
                        // Only the Result field of the end response is forwarded.
                        endBossViewScript.AddBossResultTips(bossEndResponse.Result);
                    }
                    break;
                case Protocol.ResType_ShortMsg:
                    ShortMsgResponse shortMsgResp = (ShortMsgResponse)m_responseWrapper.response;
                    MessageManager.instance.acceptMessage(MessageType.SHORTMSG, shortMsgResp);
                    break;
                case Protocol.ResType_ShortMsgList:
                    ShortMsgListResponse shortMsgListResp = (ShortMsgListResponse)m_responseWrapper.response;
                    // acceptMessage is given a List<TBase>, so each short message is copied into a
                    // new list of the Thrift base type instead of passing the list from the
                    // response.
                    List<TBase> shortMsgResps = new List<TBase>();
                    foreach (ShortMsgResponse shortMsg in shortMsgListResp.ShortMsgResponseList)
                    {
                        shortMsgResps.Add(shortMsg);
                    }
                    MessageManager.instance.acceptMessage(MessageType.SHORTMSG, shortMsgResps);
                    break;
                case Protocol.ResType_MapItemList:
                    MapItemsListResponse mapItemListResponse = (MapItemsListResponse)m_responseWrapper.response;
                    MaterialCollectionViewScript materialCollectionViewScript = SceneManager.Instance.getSceneViewer<MaterialCollectionViewScript>(SceneId.MaterialCollectionView);
                    if(materialCollectionViewScript!=null){
                        materialCollectionViewScript.Response = mapItemListResponse;
                    }
                    break;
                case Protocol.ResType_AwardMenuList:
                    AwardMenuListResponse az = (AwardMenuListResponse)m_responseWrapper.response;
                    // An empty award list leaves the cached awards untouched. A non-empty list
                    // clears the cache and refills it in server order. The award button is reset
                    // in both cases.
                    if (az.AwardMenuList.Count > 0)
                    {
                        GameCache.awards.Clear();
                        foreach (AwardMenuResponse amr in az.AwardMenuList)
                        {
                            GameCache.awards.Add(amr);
                        }
                    }
                    if (MainUI.award != null)
                    {
                        MainUI.award.resetAwardButton();
                    }
                    break;
                case Protocol.ResType_Harem:
                    HaremResponse heramResponse1 = (HaremResponse)m_responseWrapper.response;
                    HouGongViewScript houGongViewScript1 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(SceneId.HouGongView);
                    if (houGongViewScript1 != null)
                    {
                        houGongViewScript1.HarmRes = heramResponse1;
                    }
                    break;
                case Protocol.ResType_HaremList:
                    HaremListResponse heramResponse2 = (HaremListResponse)m_responseWrapper.response;
                    HouGongViewScript houGongViewScript2 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(SceneId.HouGongView);
                    if(houGongViewScript2!=null)
                    {
                        houGongViewScript2.Response = heramResponse2;
                    }
                    break;
                case Protocol.ResType_HaremOperate:
                    HaremOperateResponse heramResponse3 = (HaremOperateResponse)m_responseWrapper.response;
                    HouGongViewScript houGongViewScript3 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(SceneId.HouGongView);
                    if(houGongViewScript3!=null)
                    {
                        houGongViewScript3.OperateResponse = heramResponse3;
                    }
                    break;
                case Protocol.ResType_HaremOperateList:
                    HaremOperateListResponse heramResponse4 = (HaremOperateListResponse)m_responseWrapper.response;
                    HouGongViewScript houGongViewScript4 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(SceneId.HouGongView);
                    if (houGongViewScript4 != null)
                    {
                        houGongViewScript4.OperateListResponse = heramResponse4;
                    }
                    break;
                case Protocol.ResType_DungeonAwardBox:
                    AwardBoxListRensponse awardList = (AwardBoxListRensponse)m_responseWrapper.response;
                    if(GameCache.IsNewDungeon)
                    {
                        // The award box list follows the same IsNewDungeon split as the other
                        // dungeon responses: scene id 60220 or NormalLevelView.
                        DungeonMapViewScript tv = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
                        if(tv)
                        {
                            tv.RewardResponse = awardList;
                        }
                    }
                    else
                    {
                        NormalLevelView nl = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
                        if (nl != null) nl.AwardList = awardList;
                    }
                    break;
                case Protocol.ResType_CureWater://神水回复
                    CureWaterResponse cureWater = (CureWaterResponse)m_responseWrapper.response;
                    CureWaterViewScript cwViewScript = SceneManager.Instance.getSceneViewer<CureWaterViewScript>(SceneId.CureWaterView);
                    if (cwViewScript != null)
                    {
                        cwViewScript.Response = cureWater;
                    }
                    break;
                case Protocol.ResType_BossFightSynopsisList:
                    BossFightSynopsisListResponse bossFightSynopsisListResponse = (BossFightSynopsisListResponse)m_responseWrapper.response;
                    BossFightViewScript bossFightViewScript1 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(bossFightViewScript1 != null){
                        bossFightViewScript1.BossFightSynopsis = bossFightSynopsisListResponse;
                    }else{
                        GameCache.bossFightSynopsisListResponse = bossFightSynopsisListResponse;
                        LockSceneItem lockSceneItem = new LockSceneItem();
                        lockSceneItem.SceneId = SceneId.BossFightViewer;
                        lockSceneItem.Style = UI_Lock_Type.type_worldmap;
                        SceneManager.Instance.AddLockScene(lockSceneItem);
                    }
                    break;
                case Protocol.ResType_UpdateGeneralAttributeList:
                    UpdateGeneralAttributeListResponse generalList = (UpdateGeneralAttributeListResponse)m_responseWrapper.response;
                    // Each attribute update in the list goes through the same GeneralManager call
                    // as the single-update case.
                    foreach (UpdateGeneralAttributeResponse ugr in generalList.AttrList)
                    {
                        GeneralManager.instance.UpdateGeneral(ugr);
                    }
                    break;
                case Protocol.ResType_UniqueSkillConfig:
                    break;
                case Protocol.ResType_UniqueSkill:
                    UniqueSkillResponse uniqueSkillResponse = (UniqueSkillResponse)m_responseWrapper.response;
                    UniqueSkillGroupViewScript usgvs = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(SceneId.UniqueSkillGroupViewer);
                    if(usgvs != null)
                    {
                        usgvs.Point = uniqueSkillResponse;
                    }
                    break;
                case Protocol.ResType_UpdateUniqueSkillGroup:
                    UniqueSkillGroupResponse uniqueSkillGroupResponse = (UniqueSkillGroupResponse)m_responseWrapper.response;
                    UniqueSkillGroupViewScript usgvs1 = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(SceneId.UniqueSkillGroupViewer);
                    if(usgvs1 != null)
                    {
                        usgvs1.Page = uniqueSkillGroupResponse;
                    }
                    break;
                case Protocol.ResType_UpdateUniqueSkillList:
                    UniqueSkillListResponse uniqueSkillListResponse = (UniqueSkillListResponse)m_responseWrapper.response;
                    UniqueSkillGroupViewScript usgvs2 = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(SceneId.UniqueSkillGroupViewer);
                    if(usgvs2 != null)
                    {
                        usgvs2.Response = uniqueSkillListResponse;
                    }
                    break;
                case Protocol.ResType_ServiceProblemList:
                    ServiceProblemListResponse serviceProblemListResponse = (ServiceProblemListResponse)m_responseWrapper.response;
                    CustomerServiceViewScript customerService = SceneManager.Instance.getSceneViewer<CustomerServiceViewScript>(60042);
                    if (customerService != null)
                    {
                        customerService.Response = serviceProblemListResponse;
                    }
                    break;
                case Protocol.ResType_UpdateGeneralProperty:
                    UpdateGeneralPropertyResponse generalPropertyResponse = (UpdateGeneralPropertyResponse)m_responseWrapper.response;
                    GeneralManager.instance.UpdateGeneral(generalPropertyResponse);
                    break;
                case Protocol.ResType_UpdateGeneralPropertyList:
                    UpdateGeneralPropertyListResponse generalPropertyListResponse = (UpdateGeneralPropertyListResponse)m_responseWrapper.response;
                    GeneralManager.instance.UpdateGeneral(generalPropertyListResponse);
                    break;
                case Protocol.ResType_AwardMenu:
                    AwardMenuResponse amr1 = (AwardMenuResponse)m_responseWrapper.response;
                    // The award is updated in place by Award_type, or appended when that type is
                    // new. For example, with cached types [1, 3], an incoming type 3 replaces the
                    // second entry and type 5 is appended. Nothing is stored when the awards list
                    // is null.
                    if (GameCache.awards != null)
                    {
                        bool isContain = false;
                        for (int i = 0; i < GameCache.awards.Count; i++)
                        {
                            if (GameCache.awards[i].Award_type == amr1.Award_type)
                            {
                                GameCache.awards[i] = amr1;
                                isContain = true;
                                break;
                            }
                        }
                        if (!isContain)
                        {
                            GameCache.awards.Add(amr1);
                        }
                    }
                    if (MainUI.award != null)
                    {
                        MainUI.award.resetAwardButton();
                    }
                    break;

                case Protocol.ResType_UIHintList:
                    UIHintListResponse uihintListResponse = (UIHintListResponse)m_responseWrapper.response;
                    // The whole response is written to the Unity log before routing.
                    Debug.Log(" --提示哦下行 : "+uihintListResponse);
                    // A hint aimed at DungeonMapViewer is redirected to NewDungeonMapViewer by
                    // changing UiID in the response itself, before the routing below reads it.
                    if (uihintListResponse.UiID == SceneId.DungeonMapViewer)
                    {
                        uihintListResponse.UiID = SceneId.NewDungeonMapViewer;
                    }
                    // Known ids get their typed viewer; any other id falls to the generic
                    // SceneViewer lookup in the last branch.
                    if (uihintListResponse.UiID == SceneId.DungeonMapViewer)
                    {
                        DungeonViewer luiViewer = SceneManager.Instance.getSceneViewer<DungeonViewer>(uihintListResponse.UiID);
                        if (luiViewer != null)
                        {
                            luiViewer.ResponseHint = uihintListResponse;
                        }
                    }
                    else if (uihintListResponse.UiID == SceneId.QianDaoViewer)
                    {
                        QianDaoViewScript luiViewer1 = SceneManager.Instance.getSceneViewer<QianDaoViewScript>(uihintListResponse.UiID);
                        if (luiViewer1 != null)
                        {
                            luiViewer1.ResponseHint = uihintListResponse;
                        }
                    }
                    else if (uihintListResponse.UiID == SceneId.FirstVipViewer)
                    {
                        FirstVipViewScript luiViewer3 = SceneManager.Instance.getSceneViewer<FirstVipViewScript>(uihintListResponse.UiID);
                        if (luiViewer3 != null)
                        {
                            luiViewer3.ResponseHint = uihintListResponse;
                        }
                    }
                    else if (uihintListResponse.UiID == SceneId.VipViewer)
                    {
                        VipViewScript luiViewer4 = SceneManager.Instance.getSceneViewer<VipViewScript>(uihintListResponse.UiID);
                        if (luiViewer4 != null)
                        {
                            luiViewer4.ResponseHint = uihintListResponse;
                        }
                    }
                    else if (uihintListResponse.UiID == SceneId.GeneralRecruitViewer)
                    {
                        GeneralRecruitViewScript luiViewer5 = SceneManager.Instance.getSceneViewer<GeneralRecruitViewScript>(uihintListResponse.UiID);
                        if (luiViewer5 != null)
                        {
                            luiViewer5.ResponseHint = uihintListResponse;
                        }
                    }
                    else
                    {
                        SceneViewer luiViewer = SceneManager.Instance.getSceneViewer<SceneViewer>(uihintListResponse.UiID);
                        if (luiViewer)
                        {
                            luiViewer.ResponseHint = uihintListResponse;
                        }
                    }
                    break;
                case Protocol.ResType_StoreUsingResponse:
                    StoreResponse stoerResponse = (StoreResponse)m_responseWrapper.response;
                    // Consume type 3 is a country store purchase and updates the store inside the
                    // country affairs viewer (scene id 60803). Any other type refreshes the shop
                    // views.
                    if (stoerResponse.Consume_type == 3)
                    {
                        CountryAffairsViewer CAViewer = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                        if (CAViewer != null)
                        {
                            CountryStore cs = CAViewer.countryStore;
                            if (cs != null)
                            {
                                cs.UpdateSingle = stoerResponse;
                            }
                        }
                    }
                    else
                    {
                        ShopView shopView = SceneManager.Instance.getSceneViewer<ShopView>(SceneId.ShopView);
                        if(shopView!=null){
                            shopView.UpdateSingle = stoerResponse;
                        }
                        ShopItemInfomationView shopItemInfomationView= SceneManager.Instance.getSceneViewer<ShopItemInfomationView>(SceneId.ShopItemInfomationView);
                        // The item information view is only updated when it is showing the same
                        // InstanceID, so an info view opened on a different item keeps its own
                        // data.
                        if (shopItemInfomationView!=null && shopItemInfomationView.Response.InstanceID == stoerResponse.InstanceID)
                        {
                            shopItemInfomationView.Response = stoerResponse;
                        }
                    }

                    break;
                case Protocol.ResType_StoreListResponse:
                    StoreListResponse storeListResponse = (StoreListResponse)m_responseWrapper.response;
                    // List_type selects the target: 4 goes to the viewer under ShopViewScript1, 1
                    // to the one under ShopViewScript, 9 to the country store, and everything else
                    // to ShopView.
                    if (storeListResponse.List_type == 4)
                    {
                        ShopViewScript shopViewScript3 = SceneManager.Instance.getSceneViewer<ShopViewScript>(SceneId.ShopViewScript1);
                        if (shopViewScript3 != null)
                        {
                            shopViewScript3.Response = storeListResponse;
                        }
                    }
                    else if (storeListResponse.List_type == 1)
                    {
                        ShopViewScript shopViewScript = SceneManager.Instance.getSceneViewer<ShopViewScript>(SceneId.ShopViewScript);
                        if (shopViewScript != null)
                        {
                            shopViewScript.Response = storeListResponse;
                        }
                    }
                    else if (storeListResponse.List_type == 9)
                    {
                        CountryAffairsViewer CAViewer = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                        if (CAViewer != null)
                        {
                            CountryStore cs = CAViewer.countryStore;
                            if (cs != null)
                            {
                                cs.Response = storeListResponse;
                            }
                        }
                    }
                    else
                    {
                        ShopView shopView = SceneManager.Instance.getSceneViewer<ShopView>(SceneId.ShopView);
                        if(shopView!=null)
                        {
                            shopView.Response = storeListResponse; 
                        }
                    }
                    break;
                case Protocol.ResType_Store:
                    StoreUpdateResponse sUpdateResponse = (StoreUpdateResponse)m_responseWrapper.response;
                    ShopViewScript shopItem = SceneManager.Instance.getSceneViewer<ShopViewScript>(SceneId.ShopViewScript);
                    if (shopItem)
                    {
                        // The update removes an item through DelShopItem and only reaches the
                        // viewer under SceneId.ShopViewScript.
                        shopItem.DelShopItem(sUpdateResponse);
                    }
                    break;
                case Protocol.ResType_QianDaoView:
                    QianDaoResponse qianDaoResponse = (QianDaoResponse)m_responseWrapper.response;
                    QianDaoViewScript qianDaoScript = SceneManager.Instance.getSceneViewer<QianDaoViewScript>(SceneId.QianDaoViewer);
                    if (qianDaoScript != null)
                    {
                        qianDaoScript.Response = qianDaoResponse;
                    }
                    break;
                case Protocol.ResType_PersonsDungeonPlayersResponse:
                    PersonsDungeonPlayersResponse personsDungeonPlayersResponse = (PersonsDungeonPlayersResponse)m_responseWrapper.response;
                    PeopleVierScript peopleViewers = SceneManager.Instance.getSceneViewer<PeopleVierScript>(SceneId.PeopleViewer);
                    if (peopleViewers != null)
                    {
                        // The people-dungeon responses all go to PeopleVierScript, some to its
                        // teamList child and some to the view itself.
                        peopleViewers.teamList.PlayerResponse = personsDungeonPlayersResponse;
                    }
                    break;
                case Protocol.ResType_PersonsDungeonPlayersListResponse:
                    PersonsDungeonPlayersListResponse personsPlayersListResponse = (PersonsDungeonPlayersListResponse)m_responseWrapper.response;
                     PeopleVierScript peopleViewer = SceneManager.Instance.getSceneViewer<PeopleVierScript>(SceneId.PeopleViewer);
                    if (peopleViewer != null)
                    {
                        peopleViewer.teamList.playerListResponse = personsPlayersListResponse;
                    }
                    break;
                case Protocol.ResType_PersonsDungeonUpdateNumberResponse:
                    PersonsDungeonUpdateNumberResponse personsUpdateNumberResponse = (PersonsDungeonUpdateNumberResponse)m_responseWrapper.response;
                    PeopleVierScript peopleViewer1 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(SceneId.PeopleViewer);

                    if (peopleViewer1 != null)
                    {
						peopleViewer1.DungeonUpdateNumberResponse = personsUpdateNumberResponse;
                    }
                    break;
                case Protocol.ResType_PersonsDungeonResponse:
                    PersonsDungeonResponse personsDungeonResponse = (PersonsDungeonResponse)m_responseWrapper.response;
                    PeopleVierScript peopleViewers2 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(SceneId.PeopleViewer);
                    if (peopleViewers2 != null)
                    {
                        peopleViewers2.UpdatePersonsDungeonResponse(personsDungeonResponse);
                    }
                    break;
                case Protocol.ResType_PersonsDungeonDeleteResponse:
                    PersonsDungeonDeleteResponse personsDungeonDeleteResponse = (PersonsDungeonDeleteResponse)m_responseWrapper.response;
                    PeopleVierScript peopleViewers1 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(SceneId.PeopleViewer);
                    if (peopleViewers1 != null)
                    {
                        peopleViewers1.DelPersonsDungeonResponse(personsDungeonDeleteResponse.Dungeon_instance_id);
                    }
                    break;
                case Protocol.ResType_DungeonWarListResponse:
                    
                    // This response type has no handler.
                    break;
                case Protocol.ResType_DungeonWarList:
                    DungeonWarListResponse dungeonWarListResponse = (DungeonWarListResponse)m_responseWrapper.response;
                    PropleDungeonListScript propleViewer = SceneManager.Instance.getSceneViewer<PropleDungeonListScript>(SceneId.PropleDungeonListViewer);
                    if (propleViewer)
                    {
                        propleViewer.Response = dungeonWarListResponse;
                    }
                    break;
                case Protocol.ResType_PersonsDungeonListResponse:
                    PersonsDungeonListResponse personsDungeonListResponse = (PersonsDungeonListResponse)m_responseWrapper.response;
                    // The dungeon list response loads the people viewer rather than only updating
                    // an open one.
                    PeopleVierScript peopleVierScript = SceneManager.Instance.loadScene<PeopleVierScript>(SceneId.PeopleViewer);
                    if (peopleVierScript)
                    {
                        peopleVierScript.Response = personsDungeonListResponse;
                    }
                    break;
                case Protocol.ResType_OprationNotify:
                    OprationNotifyResponse oprationNotifyResponse = (OprationNotifyResponse)m_responseWrapper.response;
                    // Single and list operation notices go to FunctionManager through two
                    // different setters.
                    FunctionManager.instance.Response = oprationNotifyResponse;
                    break;
                case Protocol.ResType_OprationNotifyList:
                    OprationNotifyListResponse oprationNotifyListResponse = (OprationNotifyListResponse)m_responseWrapper.response;
                    FunctionManager.instance.Responses = oprationNotifyListResponse;
                    break;
                case Protocol.ResType_PlayerStrategy:
                    PlayerStrategyResponse playerStrategyResponse = (PlayerStrategyResponse)m_responseWrapper.response;
                    StrategyViewScript strategyViewScript = SceneManager.Instance.getSceneViewer<StrategyViewScript>(SceneId.StrategyViewer);
                    // When a strategy cache exists, the single strategy is merged into it and
                    // pushed to the open viewers. When the cache is absent, this response is not
                    // stored at all; instead a strategy request with zero arguments is sent.
                    if (GameCache.playerStrategy != null)
                    {
                        bool isAdd = true;
                        // The entry with the same Strategy_id is replaced; otherwise the strategy
                        // is appended. With cached ids [4, 7], an incoming 7 replaces the second
                        // entry and 9 is appended.
                        for (int i = 0; i < GameCache.playerStrategy.ListStrategy.Count; ++i)
                        {
                            if (playerStrategyResponse.Strategy_id == GameCache.playerStrategy.ListStrategy[i].Strategy_id)
                            {
                                GameCache.playerStrategy.ListStrategy[i] = playerStrategyResponse;
                                isAdd = false;
                                break;
                            }
                        }
                        if (isAdd)
                        {
                            GameCache.playerStrategy.ListStrategy.Add(playerStrategyResponse);
                        }

                        if (strategyViewScript != null)
                        {
                            strategyViewScript.AddPlayerStrategy(playerStrategyResponse);
                        }

                        // NormalLevelView and DungeonGeneralListViewScript each take the single
                        // strategy through their strategyList child, while StrategyViewScript
                        // takes it through AddPlayerStrategy.
                        NormalLevelView normalViewer = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
                        if (normalViewer)
                        {
                            normalViewer.strategyList.StrategyResponse = playerStrategyResponse;
                        }

                        DungeonGeneralListViewScript generalViewer = SceneManager.Instance.getSceneViewer<DungeonGeneralListViewScript>(SceneId.HerolLevelViewer);
                        if (generalViewer)
                        {
                            generalViewer.strategyList.StrategyResponse = playerStrategyResponse;
                        }
                    }
                    else
                    {
                        RequestFactory.SendPlayerStrategyRequest(0, 0, 0);
                    }
                    break;
                case Protocol.ResType_PlayerStrategyList:
                    // The list becomes the cache first, and the same object is then handed to all
                    // three viewers, so the single-strategy case above patches the list those
                    // viewers were given.
                    GameCache.playerStrategy = (PlayerStrategyListResponse)m_responseWrapper.response;
                    StrategyViewScript strategyViewScript1 = SceneManager.Instance.getSceneViewer<StrategyViewScript>(SceneId.StrategyViewer);
                    if (strategyViewScript1)
                    {
                        strategyViewScript1.UpdatePlayerStrategyList(GameCache.playerStrategy, true);
                    }
                    NormalLevelView normalViewer1 = SceneManager.Instance.getSceneViewer<NormalLevelView>(SceneId.NormalLevelViewer);
                    if (normalViewer1)
                    {
                        normalViewer1.strategyList.StrategyListResponse = GameCache.playerStrategy;
                    }
                    DungeonGeneralListViewScript generalViewer1 = SceneManager.Instance.getSceneViewer<DungeonGeneralListViewScript>(SceneId.HerolLevelViewer);
                    if (generalViewer1)
                    {
                        generalViewer1.strategyList.StrategyListResponse = GameCache.playerStrategy;
                    }
                    break;
                case Protocol.ResType_AwardDelete:
                    AwardDeleteResponse adr = (AwardDeleteResponse)m_responseWrapper.response;
                    if (GameCache.awards != null)
                    {
                        // Only the first award of the matching type is removed. The break right
                        // after Remove stops the foreach before it could move on over the changed
                        // list.
                        foreach (AwardMenuResponse removeAmr in GameCache.awards)
                        {
                            if (removeAmr.Award_type == adr.Award_type)
                            {
                                GameCache.awards.Remove(removeAmr);
                                break;
                            }
                        }
                    }
                    if (MainUI.award != null)
                    {
                        MainUI.award.resetAwardButton();
                    }
                    AwardsViewScript paramAVS = SceneManager.Instance.getSceneViewer<AwardsViewScript>(SceneId.AwardViewer);
                    if (paramAVS != null)
                    {
                        // After a delete, the awards viewer is re-initialised through Init rather
                        // than given the response.
                        paramAVS.Init();
                    }
                    break;
                case Protocol.ResType_PlayerMapItems:
                    PlayerMapItemsResponse playerMapItemsResponse = (PlayerMapItemsResponse)m_responseWrapper.response;
                    // The material detail scene is loaded and the response is assigned to whatever
                    // loadScene returns.
                    MaterialDetailViewScript materialDetailViewScript = SceneManager.Instance.loadScene<MaterialDetailViewScript>(SceneId.MaterialDetailView);
                    materialDetailViewScript.Response = playerMapItemsResponse;
                    break;
                case Protocol.ResType_Chat:
                    ChatResponse chatResponse = (ChatResponse)m_responseWrapper.response;
                    ChatManager.instance.Response = chatResponse;
                    break;

                case Protocol.ResType_BossFightPeopleNumber:
                    BossFightPeopleNumberResponse bossFightPeopleNumberResponse = (BossFightPeopleNumberResponse)m_responseWrapper.response;
                    BossFightViewScript bfpvscript = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.BossFightViewer);
                    if(bfpvscript!=null){
                        bfpvscript.BossFightPeopleNumber = bossFightPeopleNumberResponse;
                    }else{
                        // Same deferred pattern as the boss fight menu: the count is cached and a
                        // world-map lock-scene item for BossFightViewer is added when the view is
                        // closed.
                        GameCache.bossFightPeopleNumberResponse = bossFightPeopleNumberResponse;
                        LockSceneItem lockSceneItem = new LockSceneItem();
                        lockSceneItem.SceneId = SceneId.BossFightViewer;
                        lockSceneItem.Style = UI_Lock_Type.type_worldmap;
                        SceneManager.Instance.AddLockScene(lockSceneItem);
                    }
                    break;
                case Protocol.ResType_WorldCollect:
                    WorldCollectResponse worldCollectResponse = (WorldCollectResponse)m_responseWrapper.response;
                    ConquerMapViewScript cmvs = SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(SceneId.ConquerMapViewer);
                    if (cmvs)
                    {
                        cmvs.CollectResponse = worldCollectResponse;
                    }
                    break;
                case Protocol.ResType_WorldCollectList:
                    WorldCollectListResponse worldCollectListResponse = (WorldCollectListResponse)m_responseWrapper.response;
                    ConquerMapViewScript cmvs1 = SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(SceneId.ConquerMapViewer);
                    if (cmvs1)
                    {
                        cmvs1.Responses = worldCollectListResponse;
                    }
                    break;
                case Protocol.ResType_WorldMapInfluence:
                    WorldMapInfluenceResponse wmir = (WorldMapInfluenceResponse)m_responseWrapper.response;
                    CountyIntroduceViewScript arenaViewScript = SceneManager.Instance.loadScene<CountyIntroduceViewScript>(SceneId.CountyIntroduceViewer);
                    arenaViewScript.Response = wmir;
                    break;
                case Protocol.ResType_IconList:
                    IconListResponse iinfo = (IconListResponse)m_responseWrapper.response;
                    // Every icon in the list goes through the same online-state call as the single
                    // icon case below, in list order.
                    foreach (IconResponse ir in iinfo.IconList)
                    {
                        GuideManager.instance.setFunctionStateByOnline(ir.State, ir.Operation_id);
                    }
                    break;
                case Protocol.ResType_Icon:
                    IconResponse ins = (IconResponse)m_responseWrapper.response;
                    GuideManager.instance.setFunctionStateByOnline(ins.State, ins.Operation_id);
                    break;
                case Protocol.ResType_SystemAnnounces:
                    SystemAnnouncesResponse sysRes = (SystemAnnouncesResponse)m_responseWrapper.response;
                    // The announcement scene is loaded and the result receives the response.
                    AnnouncementViewer2 av = SceneManager.Instance.loadScene<AnnouncementViewer2>(SceneId.AnnouncementViewer);
                    av.Response = sysRes;
                    break;
                case Protocol.ResType_PlayerTreasury:
                    PlayerTreasuryResponse playerTreasuryResponse = (PlayerTreasuryResponse)m_responseWrapper.response;
                    PlunderViewer plunderViewer = SceneManager.Instance.getSceneViewer<PlunderViewer>(SceneId.PlayerTreasuryView);
                    if (plunderViewer)
                    {
                        plunderViewer.Response = playerTreasuryResponse;
                    }
                    break;
                case Protocol.ResType_Treasury:
                    TreasuryResponse treasuryResponse = (TreasuryResponse)m_responseWrapper.response;
                    GuoKuViewer guoKuViewer = SceneManager.Instance.getSceneViewer<GuoKuViewer>(SceneId.GuoKuView);
                    if (guoKuViewer)
                    {
                        guoKuViewer.Respone = treasuryResponse;
                    }
                    break;
                case Protocol.ResType_ThroughDungeonGeneralList:
                    ThroughDungeonGeneralListResponse throughDungeonGeneralListResponse = (ThroughDungeonGeneralListResponse)m_responseWrapper.response;
                    TollgateViewScript tollgateViewScript = SceneManager.Instance.loadScene<TollgateViewScript>(SceneId.TollgateView);
                    if (tollgateViewScript)
                    {
                        tollgateViewScript.Response = throughDungeonGeneralListResponse;
                    }
                    break;
                case Protocol.ResType_ThroughDungeonGeneral:
                    ThroughDungeonGeneralResponse throughDungeonGeneralResponse = (ThroughDungeonGeneralResponse)m_responseWrapper.response;
                    TollgateViewScript tollgateViewScript1 = SceneManager.Instance.getSceneViewer<TollgateViewScript>(SceneId.TollgateView);
                    if (tollgateViewScript1)
                    {
                        tollgateViewScript1.TollgateResponse = throughDungeonGeneralResponse;
                    }
                    break;
                case Protocol.ResType_ThroughFightList:
                    ThroughFightListResponse throughFightListResponse = (ThroughFightListResponse)m_responseWrapper.response;
                    TollgateViewScript tollgateViewScript2 = SceneManager.Instance.getSceneViewer<TollgateViewScript>(SceneId.TollgateView);
                    if (tollgateViewScript2)
                    {
                        tollgateViewScript2.TollgateFightList = throughFightListResponse;
                    }
                    break;
                case Protocol.ResType_YeePay:
                    YeePayResponse yeepayResponse = (YeePayResponse)m_responseWrapper.response;
                    // The content string is shown through DialogManager.OpenMessage with a null
                    // second argument.
                    DialogManager.instance.OpenMessage(yeepayResponse.Content, null);
                    break;
                case Protocol.ResType_PayTips:
                    break;
                case Protocol.ResType_PayRecordList:
                    PayRecordListResponse payRecordListResponse = (PayRecordListResponse)m_responseWrapper.response;
                    PayLogViewer payRecordScript = SceneManager.Instance.getSceneViewer<PayLogViewer>(SceneId.PayLogViewer);
                    if (payRecordScript != null)
                    {
                        payRecordScript.Response = payRecordListResponse;
                    }
                    break;
                case Protocol.ResType_PlayerRecruitGeneral:
                    PlayerRecruitGeneralResponse playerRecruitGeneralResponse = (PlayerRecruitGeneralResponse)m_responseWrapper.response;
                    // Types below 5 are recruit lists: they are cached in GameCache and pushed to
                    // the recruit viewer if it is open. Types of 5 and above load the exchange
                    // view. For example, type 3 updates the cache and type 5 opens the exchange
                    // scene without touching the cache.
                    if (playerRecruitGeneralResponse.Type < 5)
                    {
                        GeneralRecruitViewScript generalRecruitViewScript = SceneManager.Instance.getSceneViewer<GeneralRecruitViewScript>(SceneId.GeneralRecruitViewer);
                        GameCache.RecruitGeneralList = playerRecruitGeneralResponse;
                        if (generalRecruitViewScript)
                        {
                            generalRecruitViewScript.Response = playerRecruitGeneralResponse;
                        }
                    }
                    else
                    {
                        RecruitViewScript recruitViewScript = SceneManager.Instance.loadScene<RecruitViewScript>(SceneId.Recruit_Exchange_view);
                        if (recruitViewScript)
                        {
                            recruitViewScript.ExchangeResponse = playerRecruitGeneralResponse;
                        }
                    }
                    break;
                case Protocol.ResType_FunctionHint:
                    FunctionHintResponse functionHint = (FunctionHintResponse)m_responseWrapper.response;
                    // Function hints use the same message-manager path as short messages, with the
                    // FUNCTION type; the list case copies the items into a List<TBase>.
                    MessageManager.instance.acceptMessage(MessageType.FUNCTION, functionHint);
                    break;
                case Protocol.ResType_FunctionHintList:
                    FunctionHintListResponse functionHintList = (FunctionHintListResponse)m_responseWrapper.response;
                    List<TBase> functionHints = new List<TBase>();
                    foreach (FunctionHintResponse functionHint1 in functionHintList.ListHint)
                    {
                        functionHints.Add(functionHint1);
                    }
                    MessageManager.instance.acceptMessage(MessageType.FUNCTION, functionHints);
                    break;
                case Protocol.ResType_QueryPlayerGeneralDetail:
                    QueryPlayerGeneralDetailResponse qpg = (QueryPlayerGeneralDetailResponse)m_responseWrapper.response;
                    PlayerViewer playerViewer1 = SceneManager.Instance.getSceneViewer<PlayerViewer>(SceneId.PlayerViewer);
                    if (playerViewer1)
                    {
                        playerViewer1.UpdatePlayerGeneral(qpg);
                    }
                    break;
                case Protocol.ResType_QueryPlayerDetail:
                    QueryPlayerDetailResponse qpResponse = (QueryPlayerDetailResponse)m_responseWrapper.response;
                    PlayerViewer playerViewer = SceneManager.Instance.getSceneViewer<PlayerViewer>(SceneId.PlayerViewer);
                    if (playerViewer)
                    {
                        playerViewer.Response = qpResponse;
                    }
                    break;
                case Protocol.ResType_FriendResponse:
                    FriendResponse friendResponse = (FriendResponse)m_responseWrapper.response;
                    FriendManager.instance.Response = friendResponse;
                    break;
                case Protocol.ResType_FriendListResponse:
                    MyFriendsResponse myFriendsResponse = (MyFriendsResponse)m_responseWrapper.response;
                    //写入关注存储数
                    if (myFriendsResponse.__isset.fansNum)
                    {
                        PlayerManager.instance.SetProperty(Property.fansNum, myFriendsResponse.FansNum);
                    }
                    if (myFriendsResponse.__isset.focusOnNum)
                    {
                        PlayerManager.instance.SetProperty(Property.focusOnNum, myFriendsResponse.FocusOnNum);
                    }
                    if (myFriendsResponse.__isset.maxFocusOnNum)
                    {
                        PlayerManager.instance.SetProperty(Property.maxFocusOnNum, myFriendsResponse.MaxFocusOnNum);
                    }

                    if (myFriendsResponse.__isset.friendList)
                    {
                        // The second argument separates the two lists: 0 for the friend list and 1
                        // for the BrackFriendList.
                        FriendManager.instance.InitFriendList(myFriendsResponse.FriendList, 0);
                    }
                    if (myFriendsResponse.__isset.brackFriendList)
                    {
                        FriendManager.instance.InitFriendList(myFriendsResponse.BrackFriendList, 1);
                    }
                    break;
                case Protocol.ResType_ExpeditionMenu:
                    ExpeditionMenuResponse expeditionMenu = (ExpeditionMenuResponse)m_responseWrapper.response;
                    WorldMenuViewer worldMenuViewer = SceneManager.Instance.getSceneViewer<WorldMenuViewer>(SceneId.WorldMenuViewer);
                    if (worldMenuViewer != null)
                    {
                        worldMenuViewer.Response = expeditionMenu;
                    }
                    break;
                case Protocol.ResType_Expedition:
                    ExpeditionResponse expeditionResponse = (ExpeditionResponse)m_responseWrapper.response;
                    // The world boss view reuses BossFightViewScript under the WorldBossView id,
                    // with IsWorldBoss set before any data is assigned.
                    BossFightViewScript worldBossView = SceneManager.Instance.loadScene<BossFightViewScript>(SceneId.WorldBossView);
                    if (worldBossView != null)
                    {
                        worldBossView.IsWorldBoss = true;
                        // A BossFightMenuResponse is built from the expedition fields so the
                        // view's existing menu setter can be used. Icon is copied every time; the
                        // other fields are copied only when their __isset flag is set, and
                        // otherwise keep the default values of a new object.
                        BossFightMenuResponse bossMenu = new BossFightMenuResponse();
                        if (expeditionResponse.__isset.name)
                        {
                            bossMenu.BossName = expeditionResponse.Name;
                        }
                        bossMenu.Icon = expeditionResponse.Icon;
                        if (expeditionResponse.__isset.max_hp)
                        {
                            bossMenu.MaxHp = expeditionResponse.Max_hp;
                        }
                        if (expeditionResponse.__isset.hp)
                        {
                            bossMenu.Hp = expeditionResponse.Hp;
                        }
                        if (expeditionResponse.__isset.effect)
                        {
                            bossMenu.Effect = expeditionResponse.Effect;
                        }
                        if (expeditionResponse.__isset.player_hp)
                        {
                            bossMenu.Player_hp = expeditionResponse.Player_hp;
                        }
                        // The built menu is assigned before the raw expedition response.
                        worldBossView.BossFightMenu = bossMenu;
                        worldBossView.Expedition = expeditionResponse;
                    }
                    break;
                case Protocol.ResType_Expedition_Fight:
                    ExpeditionFightResponse expeditionFightResponse = (ExpeditionFightResponse)m_responseWrapper.response;
                    BossFightViewScript bossFightView = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.WorldBossView);
                    if (bossFightView != null)
                    {
                        bossFightView.ExpeditionFight = expeditionFightResponse;
                    }
                    break;
                case Protocol.ResType_Expedition_Fight_Result:
                    ExpeditionFightResultResponse expeditionEndResponse = (ExpeditionFightResultResponse)m_responseWrapper.response;
                    BossFightViewScript endBossFightView = SceneManager.Instance.getSceneViewer<BossFightViewScript>(SceneId.WorldBossView);
                    if (endBossFightView != null)
                    {
                        endBossFightView.ExpeditionFightResult = expeditionEndResponse;
                    }
                    break;
                case Protocol.ResType_GeneralPeirasmos:
                    GeneralPeirasmosResponse generalPeirasmos = (GeneralPeirasmosResponse)m_responseWrapper.response;
                    // The trial data is attached to the general already held by GeneralManager,
                    // which is then passed back to UpdateGeneral.
                    GeneralResponse tempGeneral = GeneralManager.instance.GetGeneralById(generalPeirasmos.General_id);
                    if (tempGeneral != null) tempGeneral.GeneralPeirasmos = generalPeirasmos;
                    GeneralManager.instance.UpdateGeneral(tempGeneral);
					break;
                case Protocol.ResType_RollDice:
                    RollDiceResponse rollDiceResponse= (RollDiceResponse)m_responseWrapper.response;
                    TouZiViewScript touZiViewScript = SceneManager.Instance.getSceneViewer<TouZiViewScript>(SceneId.TouZiView);
                    if (touZiViewScript)
                    {
                        touZiViewScript.Response = rollDiceResponse;
                    }
                    break;
                case Protocol.ResType_PickPeach:
                    PickPeachResponse pickPeachResponse = (PickPeachResponse)m_responseWrapper.response;
                    HuaRongDaoViewScript hrdvs = SceneManager.Instance.getSceneViewer<HuaRongDaoViewScript>(SceneId.HuaRongDaoView);
                    if (hrdvs)
                    {
                        hrdvs.Response = pickPeachResponse;
                    }
                    break;
                case Protocol.ResType_Turnplate:
                    TurnplateResponse turnplateResponse = (TurnplateResponse)m_responseWrapper.response;
                    TurntableViewScript turntableViewScript1 = SceneManager.Instance.getSceneViewer<TurntableViewScript>(SceneId.TurntableView);
                    if(turntableViewScript1){
                        turntableViewScript1.Response = turnplateResponse;
                    }
                    break;
                case Protocol.ResType_Turnplate_Ranking:
                    TurnplateRankingListResponse turnplateRankingResponse = (TurnplateRankingListResponse)m_responseWrapper.response;
                    // Ranking type 0 goes to the turntable view itself; any other type goes to the
                    // separate turntable ranking view.
                    if (turnplateRankingResponse.Ranking_type == 0)
                    {
                        TurntableViewScript turntableViewScript = SceneManager.Instance.getSceneViewer<TurntableViewScript>(SceneId.TurntableView);
                        if (turntableViewScript)
                        {
                            turntableViewScript.RankListResponse = turnplateRankingResponse;
                        }
                    }
                    else
                    {
                        TurntableRankViewScript trvs = SceneManager.Instance.getSceneViewer<TurntableRankViewScript>(SceneId.TurntableRankView);
                        if (trvs)
                        {
                            trvs.Response = turnplateRankingResponse;
                        }
                    }

                    break;
                case Protocol.ResType_KingsFightLogResponse:
                    KingsFightLogResponse kingsFightLogResponse = (KingsFightLogResponse)m_responseWrapper.response;
                    break;
                case Protocol.ResType_KingsFightTableResponse:
                    KingsFightTableResponse kingsFightTableResponse = (KingsFightTableResponse)m_responseWrapper.response;
                    break;
                case Protocol.ResType_KingsResponse:
                    KingsResponse kingsResponse = (KingsResponse)m_responseWrapper.response;
                    break;
                case Protocol.ResType_KingsFightResponse:
                    KingsFightResponse kingsFightResponse = (KingsFightResponse)m_responseWrapper.response;
                    // Two independent checks run on the same response. Fight_propress 1 or 2 loads
                    // the sign-up view and 3 through 6 loads the rank view. Then ResType 2 through
                    // 5 updates the info view, 8 loads the champion view, 9 updates history and 13
                    // updates the fight log. For example, Fight_propress 4 with ResType 3 both
                    // loads the rank view and updates an open info view.
                    if (kingsFightResponse.__isset.fight_propress)
                    {
                        if (kingsFightResponse.Fight_propress == 1 || kingsFightResponse.Fight_propress == 2)
                        {
                            // Kings_fight_type 0 selects the local scene id; any other value
                            // selects the cross-server one. The rank and champion views below use
                            // the same rule.
                            KingSignUpViewScript kingSignUpViewScript = SceneManager.Instance.loadScene<KingSignUpViewScript>(kingsFightResponse.Kings_fight_type == 0 ? SceneId.KingWarSignUpView : SceneId.CrossServerKingWarSignUpView);
                            if (kingSignUpViewScript)
                            {
                                kingSignUpViewScript.Response = kingsFightResponse;
                            }
                        }
                        else if (kingsFightResponse.Fight_propress >= 3 && kingsFightResponse.Fight_propress < 7)
                        {
                            KingWarRankViewScript kingWarRankViewScript = SceneManager.Instance.loadScene<KingWarRankViewScript>(kingsFightResponse.Kings_fight_type == 0 ? SceneId.KingWarRankView : SceneId.CrossServerKingWarRankView);
                            kingWarRankViewScript.Response = kingsFightResponse;
                        }
                    }
                    if (kingsFightResponse.ResType >= 2 && kingsFightResponse.ResType < 6)
                    {
                        KingWarInfoViewScript kingWarInfoViewScript = SceneManager.Instance.getSceneViewer<KingWarInfoViewScript>(SceneId.KingWarInfoView);
                        if (kingWarInfoViewScript)
                        {
                            kingWarInfoViewScript.Response = kingsFightResponse;
                        }
                    }
                    else if (kingsFightResponse.ResType == 8)
                    {
                        KingChampionViewScript kingChampionViewScript = SceneManager.Instance.loadScene<KingChampionViewScript>(kingsFightResponse.Kings_fight_type == 0 ? SceneId.KingChampionView : SceneId.CrossServerKingChampionView);
                        // The champion view receives the fight type before SetMbInfo, and it is
                        // given the worship list and the title instead of the whole response.
                        kingChampionViewScript.Kings_fight_type = kingsFightResponse.Kings_fight_type;

                        kingChampionViewScript.SetMbInfo(kingsFightResponse.KingsMoBaiResponse, kingsFightResponse.Title);
                    }
                    else if (kingsFightResponse.ResType == 9)
                    {
                        KingHistoryViewScript kingHistoryViewScript = SceneManager.Instance.getSceneViewer<KingHistoryViewScript>(SceneId.KingHistoryView);
                        if (kingHistoryViewScript)
                        {
                            kingHistoryViewScript.Response = kingsFightResponse;
                        }
                    }
                    else if (kingsFightResponse.ResType == 13)
                    {
                        KingWarFightLogViewScript kingWarFightLogViewScript = SceneManager.Instance.getSceneViewer<KingWarFightLogViewScript>(SceneId.KingWarFightLogView);
                        if (kingWarFightLogViewScript)
                        {
                            kingWarFightLogViewScript.Response = kingsFightResponse.KingsFightLogList;
                        }
                    }
					break;
                case Protocol.ResType_BetKing:
                    BetMsgResponse betMsgResponse = (BetMsgResponse)m_responseWrapper.response;
                    KingWarBetViewScript kingWarBetViewScript = SceneManager.Instance.getSceneViewer<KingWarBetViewScript>(SceneId.KingWarBetView);
                    if (kingWarBetViewScript)
                    {
                        kingWarBetViewScript.Response = betMsgResponse;
                    }
                    break;
                case Protocol.ResType_FirstPayGeneralListResponse:
                    FirstPayGeneralListResponse firstPayGeneralListResponse = (FirstPayGeneralListResponse)m_responseWrapper.response;
                    GeneralListAttributeViewScript generalViewScript = SceneManager.Instance.loadScene<GeneralListAttributeViewScript>(SceneId.FirstPayGeneraListView);
                    if (generalViewScript)
                    {
                        generalViewScript.generals = firstPayGeneralListResponse.GeneralList;
                    }
                    break;
                case Protocol.ResType_SkipHintResponse:
                    SkipHintResponse skipHint = (SkipHintResponse)m_responseWrapper.response;
                    // Type 10 loads the dialog event view; every other skip hint goes to
                    // ActiviteManager.
                    if (skipHint.Type == 10)
                    {
                        DialogEventViewScript des = SceneManager.Instance.loadScene<DialogEventViewScript>(SceneId.DialogView);
                        des.Response = skipHint;
                    }
                    else
                    {
                        ActiviteManager.instance.Response = skipHint;
                    }
                    break;
                case Protocol.ResType_InheritResponse:
                    InheritResponse inheritResponse = (InheritResponse)m_responseWrapper.response;
                    // The inheritance viewer is looked up by scene id 60118 rather than a SceneId
                    // constant.
                    InheritanceViewScript inheritanceViewScript = SceneManager.Instance.getSceneViewer<InheritanceViewScript>(60118);
                    if (inheritanceViewScript)
                    {
                        inheritanceViewScript.Response = inheritResponse;
                    }
                    break;
                case Protocol.ResType_ExclusiveOrdnanceTrainResponse:
                    ExclusiveOrdnanceTrainResponse exclusiveOrdnanceTrainResponse = (ExclusiveOrdnanceTrainResponse)m_responseWrapper.response;
                    // The exclusive ordnance view is loaded for a train response, unlike the
                    // bag-add case above, which only updates it when it is already open.
                    ExclusiveOrdnanceViewScript exclusiveOrdnanceViewScript = SceneManager.Instance.loadScene<ExclusiveOrdnanceViewScript>(SceneId.PersonalExclusiveView);
                    if (exclusiveOrdnanceViewScript)
                    {
                        exclusiveOrdnanceViewScript.ExclusiveResponse = exclusiveOrdnanceTrainResponse;
                    }
                    break;

                case Protocol.ResType_GVGObjectResponse:
                    GVGObjectResponse gvgObjectResponse = (GVGObjectResponse)m_responseWrapper.response;
                    // The three GVG responses all go to the GVGScene viewer and are dropped when
                    // it is closed.
                    GvgSceneView gvgScene2 = SceneManager.Instance.getSceneViewer<GvgSceneView>(SceneId.GVGScene);
                    if (gvgScene2)
                    {
                        gvgScene2.ObjectResponse = gvgObjectResponse;
                    }
                    break;
                case Protocol.ResType_GVGFightResponse:
                    GVGFightResponse gvgFightResponse = (GVGFightResponse)m_responseWrapper.response;
                    GvgSceneView gvgScene1 = SceneManager.Instance.getSceneViewer<GvgSceneView>(SceneId.GVGScene);
                    if (gvgScene1)
                    {
                        gvgScene1.FightResponse = gvgFightResponse;
                    }
                    break;
                case Protocol.ResType_GVGActionResponse:
                    GVGActionResponse gvgActionResponse = (GVGActionResponse)m_responseWrapper.response;
                    GvgSceneView gvgScene = SceneManager.Instance.getSceneViewer<GvgSceneView>(SceneId.GVGScene);
                    if (gvgScene)
                    {
                        gvgScene.ActionResponse = gvgActionResponse;
                    }
                    break;
                case Protocol.ResType_TopType:
                    TopTypeResponse topTypeResponse = (TopTypeResponse)m_responseWrapper.response;
                    // Types 13 and 14 go to the country affairs viewer at scene id 60803; every
                    // other type goes to the standing view.
                    if (topTypeResponse.Type >= 13 && topTypeResponse.Type <= 14)
                    {
                        // 13不同类型  14是所有类型
                        CountryAffairsViewer cav = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                        if (cav != null)
                        {
                            cav.TopResponse = topTypeResponse;
                        }
                    }
                    else
                    {
                        StandingViewScript standingViewScript = SceneManager.Instance.getSceneViewer<StandingViewScript>(SceneId.StandingViewScript);
                        if (standingViewScript != null)
                        {
                            standingViewScript.TopResponse = topTypeResponse;
                        }
                    }
                    break;
                case Protocol.ResType_Top:
                    TopResponse topResponse = (TopResponse)m_responseWrapper.response;
                    // A full ranking response loads the standing view, while the type response
                    // above only reaches an open one.
                    StandingViewScript standingViewScript1 = SceneManager.Instance.loadScene<StandingViewScript>(SceneId.StandingViewScript);
                    standingViewScript1.Response = topResponse;
                    break;
                case Protocol.ResType_Investiture:
                    InvestitureResponse investitureResponse = (InvestitureResponse)m_responseWrapper.response;
                    InvestitureViewSript investitureViewSript = SceneManager.Instance.getSceneViewer<InvestitureViewSript>(SceneId.InvestitureViewScript);
                    if (investitureViewSript)
                    {
                        investitureViewSript.Response = investitureResponse;
                    }
                    break;
                case Protocol.ResType_ArmyAdviserList:
                    ArmyAdviserListResponse armyAdviserListResponse = (ArmyAdviserListResponse)m_responseWrapper.response;
                    Adviser3View adviserView = SceneManager.Instance.getSceneViewer<Adviser3View>(60221);
                    if (adviserView)
                    {
                        adviserView.AdviserListResponse = armyAdviserListResponse;
                    }
                    break;
                case Protocol.ResType_QianDaoArmyAdviserList:
                    QianDaoArmyAdviserListResponse qianDaoArmyAdviserListResponse = (QianDaoArmyAdviserListResponse)m_responseWrapper.response;
                    // The adviser sign-in list is sent to two viewers (scene ids 60221 and 60224);
                    // each one is checked on its own.
                    Adviser3View adviserView1 = SceneManager.Instance.getSceneViewer<Adviser3View>(60221);
                    if (adviserView1)
                    {
                        adviserView1.QianDaoAdviserListResponse = qianDaoArmyAdviserListResponse;
                    }
                    AdviserQianDaoView adviserQianDaoView = SceneManager.Instance.getSceneViewer<AdviserQianDaoView>(60224);
                    if (adviserQianDaoView)
                    {
                        adviserQianDaoView.Response = qianDaoArmyAdviserListResponse;
                    }
                    break;
                case Protocol.ResType_NewPlunder:
                    NewPlunderResponse newPlunderResponse = (NewPlunderResponse)m_responseWrapper.response;
                    PlunderEntranceViewer plunderEntranceViewer = SceneManager.Instance.loadScene<PlunderEntranceViewer>(60230);
                    if (plunderEntranceViewer != null)
                    {
                        plunderEntranceViewer.Response = newPlunderResponse;
                    }
                    break;
                case Protocol.ResType_PlayerNewPlunderMap:
                    PlayerNewPlunderMapResponse playerNewPlunderMapResponse = (PlayerNewPlunderMapResponse)m_responseWrapper.response;
                    PlunderPlayerViewer plunderPlayerViewer = SceneManager.Instance.loadScene<PlunderPlayerViewer>(60231);
                    if (plunderPlayerViewer != null)
                    {
                        // Type 0 marks the player's own map. For another player's map the
                        // protection cool-down starts at Plunder.protectCDTime and is replaced by
                        // the plunder map view's cdTime when that view (scene id 60232) is open.
                        // Both are set before Response, so they are in place when the response is
                        // applied.
                        plunderPlayerViewer.IsSelf = playerNewPlunderMapResponse.Type == 0;
                        if (!plunderPlayerViewer.IsSelf)
                        {
                            int cdTime = Plunder.protectCDTime;
                            PlunderMapView plunderMapViewer = SceneManager.Instance.getSceneViewer<PlunderMapView>(60232);
                            if (plunderMapViewer) cdTime = plunderMapViewer.cdTime;
                            plunderPlayerViewer.CdTime = cdTime;
                        }
                        plunderPlayerViewer.Response = playerNewPlunderMapResponse;
                    }
                    break;
                case Protocol.ResType_NewPlunderPlayer:
                    NewPlunderPlayerResponse newPlunderPlayerResponse = (NewPlunderPlayerResponse)m_responseWrapper.response;
                    PlunderMapView plunderMapView = SceneManager.Instance.loadScene<PlunderMapView>(60232);
                    if (plunderMapView != null)
                    {
                        plunderMapView.Response = newPlunderPlayerResponse;
                    }
                    break;
                case Protocol.ResType_BloodyBattleCheckpoint:
                    BloodyBattleCheckpointResponse bloodyBattleCheckpointResponse = (BloodyBattleCheckpointResponse)m_responseWrapper.response;
                    Pve3MenuView pve3MenuViewer = SceneManager.Instance.getSceneViewer<Pve3MenuView>(60501);
                    if (pve3MenuViewer != null)
                    {
                        // Checkpoint responses reach the menu (scene id 60501) through
                        // updateMenuItem, and only when it is open.
                        pve3MenuViewer.updateMenuItem(bloodyBattleCheckpointResponse);
                    }
                    break;
                case Protocol.ResType_BloodyBattleEmbattle:
                    BloodyBattleEmbattleResponse bloodyBattleEmbattleResponss = (BloodyBattleEmbattleResponse)m_responseWrapper.response;
                    Pve3FightView embattleFightView = SceneManager.Instance.loadScene<Pve3FightView>(SceneId.BloodyBattleFightView);
                    if (embattleFightView != null)
                    {
                        embattleFightView.EmbattleResponse = bloodyBattleEmbattleResponss;
                    }
                    break;
                case Protocol.ResType_BloodyBattle:
                    BloodyBattleResponse bloodyBattleResponse = (BloodyBattleResponse)m_responseWrapper.response;
                    // RespType 1 returns to the main screen: the response is cached, then an open
                    // fight view is removed, or else the menu is loaded. RespType 2 starts a
                    // fight: the menu is removed and the fight view is loaded with the response.
                    // RespType 3 delivers the fight result to the fight view only if it is open.
                    if (bloodyBattleResponse.RespType == 1)  //主界面
                    {
                        GameCache.BloodyBattle = bloodyBattleResponse;
                        SceneViewer Prompt = SceneManager.Instance.getSceneViewer(SceneId.BloodyBattleFightView);
                        if (Prompt != null)
                        {
                            // The scene id and the scene are removed as two separate calls, with
                            // the id removed first.
                            SceneManager.Instance.RemoveSceneId(SceneId.BloodyBattleFightView);
                            SceneManager.Instance.RemoveScene(SceneId.BloodyBattleFightView);
                        }
                        else
                        {
                            SceneManager.Instance.loadScene<Pve3MenuView>(SceneId.Pve3MenuView);
                        }
                    }
                    else if (bloodyBattleResponse.RespType == 2) //开始战斗
                    {
                        SceneManager.Instance.RemoveSceneId(SceneId.Pve3MenuView);
                        SceneManager.Instance.RemoveScene(SceneId.Pve3MenuView);

                        Pve3FightView pve3FightView = SceneManager.Instance.loadScene<Pve3FightView>(SceneId.BloodyBattleFightView);
                        if (pve3FightView != null)
                        {
                            pve3FightView.Response = bloodyBattleResponse;
                        }
                        
                    }
                    else if (bloodyBattleResponse.RespType == 3) // 获取战斗结果
                    {
                        Pve3FightView pve3FightView = SceneManager.Instance.getSceneViewer<Pve3FightView>(SceneId.BloodyBattleFightView);
                        if (pve3FightView != null)
                        {
                            pve3FightView.Response = bloodyBattleResponse;
                        }
                        
                    }
                    break;
                case Protocol.ResType_BloodyBattleEmbattleList:
                    BloodyBattleEmbattleListResponse bloodyEmbattleList = (BloodyBattleEmbattleListResponse)m_responseWrapper.response;
                    break;
                case Protocol.ResType_PlayerStarBag:
                    PlayerStarBagResponse playerStarBagResponse=(PlayerStarBagResponse)m_responseWrapper.response;
                    // The flag gives the synthesis view priority: the upgrade view only gets the
                    // star list when the synthesis view is not open.
                    bool star1=true;
                    GeneralStarSynthesisViewer starSynthesisViewer = SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(SceneId.StarSynthesisView);
                    if (starSynthesisViewer != null) {
                        starSynthesisViewer.StarList = playerStarBagResponse;
                        star1 = false;
                    }
                    if (star1) {
                        GeneralStarUpgradeViewer starUpgradeViewer = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(SceneId.StarUpgradeView);
                        if (starUpgradeViewer != null) {
                            starUpgradeViewer.StarList = playerStarBagResponse;
                        }
                    }
                    break;
                case Protocol.ResType_StarDetail:
                    StarDetailResponse starDetailResponse = (StarDetailResponse)m_responseWrapper.response;
                    GeneralStarUpgradeViewer starUpgradeViewer1 = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(SceneId.StarUpgradeView);
                    if (starUpgradeViewer1 != null)
                    {
                        starUpgradeViewer1.StarDetail = starDetailResponse;
                    }
                    break;
                case Protocol.ResType_StarBag:
                    StarBagResponse starBagResponse = (StarBagResponse)m_responseWrapper.response;
                    // A star bag with General_id 0 also goes to the synthesis view. The upgrade
                    // view gets every star bag, whatever the general id.
                    if (starBagResponse.General_id == 0) {
                        GeneralStarSynthesisViewer starSynthesisViewer1 = SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(SceneId.StarSynthesisView);
                        if (starSynthesisViewer1 != null && starBagResponse.General_id == 0) {
                            starSynthesisViewer1.StarBag = starBagResponse;
                        }
                    }
                    GeneralStarUpgradeViewer starUpgradeViewer2 = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(SceneId.StarUpgradeView);
                    if (starUpgradeViewer2 != null)
                    {
                        starUpgradeViewer2.StarBag = starBagResponse;
                    }
                    break;
                case Protocol.ResType_MorrowAwardListRes:
                    MorrowAwardListResponse morrowAwardResponse = (MorrowAwardListResponse)m_responseWrapper.response;
                    // The next-day award list is cached before the exit dialog check, so it is
                    // kept even when the exit viewer (scene id 60103) is closed.
                    GameCache.MorrowAward = morrowAwardResponse;
                    ExitViewScript exitScript = SceneManager.Instance.getSceneViewer<ExitViewScript>(60103);
                    if (exitScript != null)
                    {
                        // The stored sign-in count is converted to int and compared with the count
                        // in the last adviser tip entry of the ExitConfig text, which is loaded
                        // and parsed with LitJson on every such response. When the count is below
                        // it, the exit view gets the config. For example, with a last threshold of
                        // 7, a count of 5 sets the config and 7 does not. Response is assigned
                        // either way.
                        int cc = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.qiao_dao_num));
                        string text = SceneManager.Instance.versionController.loadText("ExitConfig");
                        ExitAdviserTipConfig eatConfig = JsonMapper.ToObject<ExitAdviserTipConfig>(text);
                        if (cc < eatConfig.adviserTipConfigs[eatConfig.adviserTipConfigs.Count - 1].adviserQianDaoCount)
                        {
                            if (exitScript != null)
                            {
                                exitScript.setExitConfig(eatConfig, cc);
                            }
                        }
                        exitScript.Response = morrowAwardResponse;
                    }
                    break;
                case Protocol.ResType_ActiveDegreeRes:
                    ActiveDegreeResponse activeDegreeResponse = (ActiveDegreeResponse)m_responseWrapper.response;
                    DialySceneView dialySceneView = SceneManager.Instance.loadScene<DialySceneView>(SceneId.DailySceneView);
                    if (dialySceneView != null)
                    {
                        dialySceneView.Response = activeDegreeResponse;
                    }
                    break;
                case Protocol.ResType_TurntableAward:
                    TurntableResponse turntableAward = (TurntableResponse)m_responseWrapper.response;
                    TurntableAwardScript turntableAwardScript = SceneManager.Instance.getSceneViewer<TurntableAwardScript>(SceneId.TurntableAwardView);
                    if (turntableAwardScript != null)
                    {
                        turntableAwardScript.Response = turntableAward;
                    }
                    break;
                case Protocol.ResType_ClanRes:
                    ClanResponse cr2 = (ClanResponse)m_responseWrapper.response;
                    CountryViewer cv2 = SceneManager.Instance.getSceneViewer<CountryViewer>(SceneId.CountryView);
                    // Each clan response opens the country view if it is not already loaded, then
                    // passes the data to it.
                    if (cv2 == null)
                    {
                        cv2 = SceneManager.Instance.loadScene<CountryViewer>(SceneId.CountryView);
                    }
                    if (cv2 != null)
                    {
                        cv2.UpdateCountryResponse(cr2);
                    }
                    // The same clan response is also passed to the country affairs viewer (scene
                    // id 60803) when it is open.
                    CountryAffairsViewer cav2 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                    if (cav2 != null)
                    {
                        cav2.UpdateCountryResponse( cr2);
                    }
                    break;
                case Protocol.ResType_ClanInviteList:
                    ClanInviteListResponse cir = (ClanInviteListResponse)m_responseWrapper.response;
                    CountryViewer cv3 = SceneManager.Instance.getSceneViewer<CountryViewer>(SceneId.CountryView);
                    if (cv3 == null)
                    {
                        cv3 = SceneManager.Instance.loadScene<CountryViewer>(SceneId.CountryView);
                    }
                    if (cv3 != null)
                    {
                        cv3.ClanInviteList = cir;
                    }
                    break;
                case Protocol.ResType_ClanList:
                    ClanListResponse clr = (ClanListResponse)m_responseWrapper.response;
                    CountryViewer cv4 = SceneManager.Instance.getSceneViewer<CountryViewer>(SceneId.CountryView);
                    if (cv4 == null)
                    {
                        cv4 = SceneManager.Instance.loadScene<CountryViewer>(SceneId.CountryView);
                    }
                    if (cv4 != null)
                    {
                        cv4.ClanList = clr;
                    }
                    break;
                case Protocol.ResType_ClanRankingList:
                    ClanRankingListResponse crlr = (ClanRankingListResponse)m_responseWrapper.response;
                    // The ranking list follows the same get-or-load order, so the officer arena
                    // view is opened when it is not already there.
                    OfficerArenaViewer oav1 = SceneManager.Instance.getSceneViewer<OfficerArenaViewer>(SceneId.OfficerArenaViewer);
                    if (oav1 == null)
                    {
                        oav1 = SceneManager.Instance.loadScene<OfficerArenaViewer>(SceneId.OfficerArenaViewer);
                    }
                    oav1.Response = crlr;
                    break;
                case Protocol.ResType_ClanRankingDetail:
                    ClanRankingDetailResponse rdr = (ClanRankingDetailResponse)m_responseWrapper.response;
                    OfficerArenaPlayerViewer oapv = SceneManager.Instance.getSceneViewer<OfficerArenaPlayerViewer>(SceneId.OfficerArenaPlayerViewer);
                    if (oapv == null)
                    {
                        oapv = SceneManager.Instance.loadScene<OfficerArenaPlayerViewer>(SceneId.OfficerArenaPlayerViewer);
                    }
                    if (oapv != null)
                    {
                        oapv.Response = rdr;
                    }
                    break;
                case Protocol.ResType_ClanVoteList:
                    ClanVoteListResponse cvlr = (ClanVoteListResponse)m_responseWrapper.response;
                    CountryElectionViewer cev = SceneManager.Instance.loadScene<CountryElectionViewer>(SceneId.CountryElectionViewer);
                    if (cev != null)
                    {
                        cev.Response = cvlr;
                    }
                    break;
                case Protocol.ResType_PlayerClanKnowledgeList:
                    PlayerClanKnowledgeResponse pckr1 = (PlayerClanKnowledgeResponse)m_responseWrapper.response;
                    CountryAffairsViewer cav1 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                    if (cav1 != null)
                    {
                        // The four clan knowledge responses all go to the countryTechnology child
                        // of the country affairs viewer (scene id 60803), each through its own
                        // setter.
                        CountryTechnology ct = cav1.countryTechnology;
                        if (ct)
                        {
                            ct.Response = pckr1;
                        }
                    }
                    break;
                case Protocol.ResType_PlayerClanKnowledgeUpgrade:
                    ClanKnowledgeUpgradeResponse pckr2 = (ClanKnowledgeUpgradeResponse)m_responseWrapper.response;
                    CountryAffairsViewer cav3 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                    if (cav3 != null)
                    {
                        CountryTechnology ct = cav3.countryTechnology;
                        if (ct != null)
                        {
                            ct.UpgradeResponse = pckr2;
                        }
                    }
                    break;
                case Protocol.ResType_PlayerClanKnowledgeRandomDevelop:
                    ClanKnowledgeRDResponse pckr3 = (ClanKnowledgeRDResponse)m_responseWrapper.response;
                    CountryAffairsViewer cav4 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                    if (cav4 != null)
                    {
                        CountryTechnology ct = cav4.countryTechnology;
                        if (ct != null)
                        {
                            ct.RDResponse = pckr3;
                        }
                    }
                    break;
                case Protocol.ResType_PlayerClanKnowledgeDevelopSpeed:
                    ClanKnowledgeSpeedResponse pckr4 = (ClanKnowledgeSpeedResponse)m_responseWrapper.response;
                    CountryAffairsViewer cav5 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                    if (cav5 != null)
                    {
                        CountryTechnology ct = cav5.countryTechnology;
                        if (ct != null)
                        {
                            ct.SpeedResponse = pckr4;
                        }
                    }
                    break;
                case Protocol.ResType_ActivityStart:
                    ActivityStartResponse activityStartResponse = (ActivityStartResponse)m_responseWrapper.response;
                    // A start notice with ActivityId 6 sends a clan fight request with zero
                    // arguments, but only while the country fight map is open.
                    if (activityStartResponse.ActivityId == 6 && SceneManager.Instance.getSceneViewer(SceneId.CountryFightMap) != null)
                    {
                        RequestFactory.SendClanFightRequest((byte)0, (short)0);
                    }
                    break;
                case Protocol.ResType_EquipmentWash:
                    EquipmentWashResponse emResponse = (EquipmentWashResponse)m_responseWrapper.response;
                    // Equipment wash responses carry a sub-type, so they are handled by XiLianInfo
                    // instead of inline.
                    XiLianInfo(emResponse);
                    break;
                case Protocol.ResType_ClanFightEnterInterface:
                    ClanFightEnterInterfaceResponse clanFightEnterInterfaceResponse = (ClanFightEnterInterfaceResponse)m_responseWrapper.response;
                    // The clan fight notice scene is loaded for this response rather than only
                    // updated when open.
                    CountryFightNoticeViewer cfnv = SceneManager.Instance.loadScene<CountryFightNoticeViewer>(SceneId.CountryFightNotice);
                    if (cfnv != null)
                    {
                        cfnv.Response = clanFightEnterInterfaceResponse;
                    }
                    break;
                case Protocol.ResType_ClanfightPoint:
                    ClanFightPointResponse clanFightPointResponse = (ClanFightPointResponse)m_responseWrapper.response;
                    CountryFightMapViewer cfmp = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    if (cfmp != null)
                    {
                        cfmp.PointResponse = clanFightPointResponse;
                    }
                    break;
                case Protocol.ResType_ClanfightWay:
                    ClanFightWaytResponse clanFightWayResponse = (ClanFightWaytResponse)m_responseWrapper.response;
                    CountryFightMapViewer cfmv = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    if (cfmv != null)
                    {
                        cfmv.WaytResponse = clanFightWayResponse;
                    }
                    break;
                case Protocol.ResType_ClanfightMap:
                    ClanFightMapResponse clanFightMapResponse = (ClanFightMapResponse)m_responseWrapper.response;
                    CountryFightMapViewer cfmv1 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    // A map that arrives while the fight map view is closed is cached, and the
                    // view is added as a lock scene with style 0. An open view takes the map
                    // directly.
                    if (cfmv1 == null)
                    {
                        GameCache.FightMapResponse = clanFightMapResponse;
                        SceneManager.Instance.AddLockScene(SceneId.CountryFightMap, (byte)0);
                    }
                    else
                    {
                        cfmv1.MapResponse = clanFightMapResponse;
                    }
                    break;
                case Protocol.ResType_ClanfightBuffResponse:
                    ClanFightPlayerBuffResponse clanFightBuffResponse = (ClanFightPlayerBuffResponse)m_responseWrapper.response;
                    // Re_type 100 goes to the skill viewer; every other value goes to the
                    // FightMain child of the fight map.
                    if (clanFightBuffResponse.Re_type == 100)
                    {
                        CountryFightSkillViewer cfsv = SceneManager.Instance.getSceneViewer<CountryFightSkillViewer>(SceneId.CountryFightSkillViewer);
                        if (cfsv)
                        {
                            cfsv.BuffResponse = clanFightBuffResponse;
                        }
                    }
                    else
                    {
                        CountryFightMapViewer cmv = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                        if (cmv != null)
                        {
                            cmv.FightMain.BuffResponse = clanFightBuffResponse;
                        }
                    }
                    break;
                case Protocol.ResType_ClanfightBufflistResponse:
                    ClanFightPlayerBuffListResponse clanFightBufflistResponse = (ClanFightPlayerBuffListResponse)m_responseWrapper.response;
                    CountryFightMapViewer cmv1 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    // With the map view closed the buff list is only cached; unlike the map
                    // response above, no lock scene is added.
                    if (cmv1 == null)
                    {
                        GameCache.FightBuffList = clanFightBufflistResponse;
                    }
                    else
                    {
                        cmv1.FightMain.BuffListResponse = clanFightBufflistResponse;
                    }
                    break;
                case Protocol.Res_ClanFightPlayerSelfResponse:
                    ClanFightPlayerSelfResponse clanFightPlayerSelfResponse = (ClanFightPlayerSelfResponse)m_responseWrapper.response;
                    CountryFightMapViewer cmv2 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    if (cmv2 != null)
                    {
                        cmv2.PlayerSelfResponse = clanFightPlayerSelfResponse;
                    }
                    break;
                case Protocol.ResType_ClanfightResponse:
                    ClanFightResponse clanFightResponse = (ClanFightResponse)m_responseWrapper.response;
                    CountryFightMapViewer cfmv2 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                    if (cfmv2 != null)
                    {
                        // Fight responses are appended to the viewer's responseList rather than
                        // replacing a single value, so they pile up until the viewer consumes
                        // them.
                        cfmv2.responseList.Add(clanFightResponse);
                    }
                    break;
                case Protocol.ResType_ClanfightResponse2:
                    ClanFightResponse2 clanFightResponse2 = (ClanFightResponse2)m_responseWrapper.response;
                    // Type picks which part of the compound response applies: 1 fight data, 2
                    // inside-point data, 3 monster fight data, 4 point player counts, 5 end
                    // awards. Other types are ignored.
                    if (clanFightResponse2.Type == 1)
                    {
                        CountryFightMapViewer cfmv3 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                        if (cfmv3 != null)
                        {
                            cfmv3.FightDateResponse = clanFightResponse2.FightResponse;
                        }
                    }
                    else if (clanFightResponse2.Type == 2)
                    {
                        CountryFightMapViewer cfmv3 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                        if (cfmv3 != null)
                        {
                            cfmv3.PointInsideResponse = clanFightResponse2.ClanfightPointInsideResponse;
                        }
                    }
                    else if (clanFightResponse2.Type == 3)
                    {
                        // 会触发的2个界面  1、不处于当前据点;2、自己在据点中.
                        ClanFightSimpleFightDataResponse cfsfdr = clanFightResponse2.MonsterFightResponse;
                        // 我处于当前战斗据点    第一次进没有明细,需要刷新
                        if (cfsfdr.FightSeat.IsPoint)
                        {
                            CountryFightMapViewer cfmvt = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                            // The data reaches the war viewer only when the fight seat is a point
                            // and it matches the stronghold the player currently holds on the open
                            // map.
                            if (cfmvt != null && cfmvt.CurrentPlayerStrongholdId == cfsfdr.FightSeat.SeatId)
                            {
                                CountryFightWarViewer cfwvt = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(SceneId.CountryFightWarViewer);
                                if (cfwvt != null)
                                {
                                    cfwvt.FightData2 = cfsfdr;
                                }
                            }
                        }
                    }
                    else if (clanFightResponse2.Type == 4)
                    {
                        CountryFightMapViewer cfmvt = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                        if (cfmvt != null)
                        {
                            cfmvt.PointPlayerNum = clanFightResponse2.PointPeopleList;
                        }
                    }
                    else if (clanFightResponse2.Type == 5)
                    {
                        CountryFightMapViewer cfmvt = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(SceneId.CountryFightMap);
                        if (cfmvt != null)
                        {
                            // When the end-point state is 1 or the award has Clan_id 0, the six
                            // fight sub-views are removed and the census view is loaded with the
                            // award. Otherwise the award is kept on the map view as
                            // TempAwardResponse.
                            if (cfmvt.EndPointState == 1 || clanFightResponse2.EndAward.Clan_id == 0)
                            {
								SceneManager.Instance.RemoveScene(SceneId.CountryFightBuyMsg);
                                SceneManager.Instance.RemoveScene(SceneId.CountryFightWarViewer);
                                SceneManager.Instance.RemoveScene(SceneId.CountryFightOperaTips);
                                SceneManager.Instance.RemoveScene(SceneId.CountryFightPlayerInfo);
                                SceneManager.Instance.RemoveScene(SceneId.CountryFightSkillViewer);
                                SceneManager.Instance.RemoveScene(SceneId.CountryFightUseProp);

                                CountryCensusViewer cfuvt = SceneManager.Instance.loadScene<CountryCensusViewer>(SceneId.CountryFightViewer);
                                cfuvt.Response = clanFightResponse2.EndAward;
                            }
                            else
                            {
                                cfmvt.TempAwardResponse = clanFightResponse2.EndAward;
                            }
                        }
                    }
                    break;
                case Protocol.ResType_NewCrossServerKings:
                    NewCrossServerKingsResponse newCrossServerKingsResponse = (NewCrossServerKingsResponse)m_responseWrapper.response;
                    // Each Type uses one field of the response. 1 goes to war view 1; 5, 6, 8 and
                    // 9 go to war view 2 through different setters; 7 goes to war view 4; 2 loads
                    // the fight table; 3 and 4 load the self-record view with the fight log list
                    // and the against list. Views 1, 2 and 4 are fetched first and loaded only if
                    // absent.
                    if (newCrossServerKingsResponse.Type == 1)
                    {
                        CrossServerWar1ViewScript crossServerWar1ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar1ViewScript>(SceneId.CrossServerWar1View);
                        if (crossServerWar1ViewScript == null)
                        {
                            crossServerWar1ViewScript = SceneManager.Instance.loadScene<CrossServerWar1ViewScript>(SceneId.CrossServerWar1View);
                        }
                        crossServerWar1ViewScript.Response = newCrossServerKingsResponse.NewCrossServerKingsFightResponse;
                    }
                    else if (newCrossServerKingsResponse.Type == 5)
                    {
                        CrossServerWar2ViewScript crossServerWar2ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        if (crossServerWar2ViewScript == null)
                        {
                            crossServerWar2ViewScript = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        }
                        crossServerWar2ViewScript.Response = newCrossServerKingsResponse.FightWeedOut;
                    }
                    else if (newCrossServerKingsResponse.Type == 6)
                    {
                        CrossServerWar2ViewScript crossServerWar2ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        if (crossServerWar2ViewScript == null)
                        {
                            crossServerWar2ViewScript = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        }
                        crossServerWar2ViewScript.WeedOutResponse = newCrossServerKingsResponse.WeeOutResult;
                    }
                    else if (newCrossServerKingsResponse.Type == 8)
                    {
                        CrossServerWar2ViewScript crossServerWar2ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        if (crossServerWar2ViewScript == null)
                        {
                            crossServerWar2ViewScript = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        }
                        crossServerWar2ViewScript.ScoreResponse = newCrossServerKingsResponse.FightResultConfirmResponse;
                    }
                    else if (newCrossServerKingsResponse.Type == 9)
                    {
                        CrossServerWar2ViewScript crossServerWar2ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        if (crossServerWar2ViewScript == null)
                        {
                            crossServerWar2ViewScript = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(SceneId.CrossServerWar2View);
                        }
                        crossServerWar2ViewScript.RefightResponse = newCrossServerKingsResponse.RefreshFoeResponse;
                    }
                    else if (newCrossServerKingsResponse.Type == 7)
                    {
                        CrossServerWar4ViewScript crossServerWar4ViewScript = SceneManager.Instance.getSceneViewer<CrossServerWar4ViewScript>(SceneId.CrossServerWar4View);
                        if (crossServerWar4ViewScript == null)
                        {
                            crossServerWar4ViewScript = SceneManager.Instance.loadScene<CrossServerWar4ViewScript>(SceneId.CrossServerWar4View);
                        }
                        crossServerWar4ViewScript.ScoreResponse = newCrossServerKingsResponse.ScoreRankResponse;
                    }
                    else if (newCrossServerKingsResponse.Type == 2)
                    {
                        BattleCrossFightTableViewScript battleCrossFightTableViewScript = SceneManager.Instance.loadScene<BattleCrossFightTableViewScript>(SceneId.BattleCrossFightTableView);
                        if (battleCrossFightTableViewScript != null)
                        {
                            battleCrossFightTableViewScript.Response = newCrossServerKingsResponse.NewCrossServerKingsFightTableResponse;
                        }
                    }
                    else if (newCrossServerKingsResponse.Type == 3)
                    {
                        BattleCrossRecordSelfScript battleCrossRecordSelfScript = SceneManager.Instance.loadScene<BattleCrossRecordSelfScript>(SceneId.BattleCrossRecordSelf);
                        if (battleCrossRecordSelfScript != null)
                        {
                            // typeFight is assigned through the class name, so it is static and
                            // shared by every instance; it is set before ListLog in both the type
                            // 3 and type 4 branches.
                            BattleCrossRecordSelfScript.typeFight = newCrossServerKingsResponse.Type;
                            battleCrossRecordSelfScript.ListLog = newCrossServerKingsResponse.ListFightLog;
                        }
                    }
                    else if (newCrossServerKingsResponse.Type == 4)
                    {
                        BattleCrossRecordSelfScript battleCrossRecordSelfScript = SceneManager.Instance.loadScene<BattleCrossRecordSelfScript>(SceneId.BattleCrossRecordSelf);
                        if (battleCrossRecordSelfScript != null)
                        {
                            BattleCrossRecordSelfScript.typeFight = newCrossServerKingsResponse.Type;
                            battleCrossRecordSelfScript.ListLog = newCrossServerKingsResponse.ListAgainst;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Routes an equipment-wash response by its ResType from 0 to 8, each reading a different
    /// sub-response field. A null argument is logged and ignored; unknown sub-types fall to the
    /// empty default.
    /// </summary>
    private void XiLianInfo(EquipmentWashResponse m_response)
    {
        if (m_response == null)
        {
            Debug.Log("error!");
            return;
        }
        switch (m_response.ResType)
        {
            case 0:
                EquipmentWashBaseDataResponse r0 = m_response.EquipmentWashBaseDataResponse;
                // Base data goes to the item info child of the production view and to the
                // batch-wash viewer; each is checked separately, so either can be closed.
                ProductionViewScript i0 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                UpgradeXiLianAllViewer x0 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(SceneId.UpgradeXiLianAllView);
                if (i0 != null)
                {
                    ProductionItemInfoScript pi = i0.itemInfo;
                    if (pi != null)
                    {
                        pi.EquipmentWashBaseDataResponse = r0;
                    }
                }
                if (x0 != null)
                {
                    x0.EquipmentWashBaseDataResponse = r0;
                }
                break;
            case 1:
                EquipmentWashOpenResponse r1 = m_response.EquipmentWashOpenResponse;
                ProductionViewScript i1 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (i1 != null)
                {
                    ProductionItemInfoScript pi = i1.itemInfo;
                    if (pi != null)
                    {
                        // Unlocking updates the item info panel, and the bag part is applied to
                        // PackageManager whether or not the production view is open.
                        pi.UnlockXiLian(r1);
                    }
                }
                PackageManager.instance.UpdateBagResponse(r1.BagResponse);
                break;
            case 2:
                EquipmentNormalWashResponse r2 = m_response.EquipmentNormalWashResponse;
                ProductionViewScript i2 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (i2 != null && r2 != null)
                {
                    // The production view refreshes the washed item from the bag response, and
                    // PackageManager applies the same bag response afterwards.
                    i2.OnXiLianItem(r2.BagResponse);
                }
                PackageManager.instance.UpdateBagResponse(r2.BagResponse);
                break;
            case 3:
                EquipmentWashUpgradeResponse r3 = m_response.EquipmentWashUpgradeResponse;
                ProductionViewScript i3 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (i3 != null && r3 != null)
                {
                    // For an upgrade, the item is refreshed before the item info panel plays its
                    // upgrade animation.
                    i3.OnXiLianItem(r3.BagResponse);

                    ProductionItemInfoScript pi = i3.itemInfo;
                    if (pi != null)
                    {
                        pi.PlayJinJieAnimation();
                    }
                }
                PackageManager.instance.UpdateBagResponse(r3.BagResponse);
                break;
            case 4:
                EquipmentBatchWashResponse r4 = m_response.EquipmentBatchWashResponse;
                UpgradeXiLianAllViewer viewer = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(SceneId.UpgradeXiLianAllView);
                if (viewer != null)
                {
                    // The batch result only reaches the batch-wash viewer; no bag update is
                    // applied for this sub-type.
                    viewer.EquipmentBatchWashResponse = r4;
                }
                break;
            case 5:
                EquipmentCompleteBatchWashResponse r5 = m_response.EquipmentCompleteBatchWashResponse;
                ProductionViewScript sc = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (sc != null && r5 != null)
                {
                    sc.OnXiLianItem(r5.BagResponse);
                }

                UpgradeXiLianAllViewer viewer2 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(SceneId.UpgradeXiLianAllView);
                // The item detail is only passed on when the bag response is present; the
                // PackageManager update after it runs unconditionally.
                if (viewer2 != null && r5 != null && r5.BagResponse != null)
                {
                    viewer2.ItemDetailResponse = r5.BagResponse.ItemDetail;
                }
                PackageManager.instance.UpdateBagResponse(r5.BagResponse);
                break;
            case 6:
                WashStoneShopResponse r6 = m_response.WashStoneShopResponse;
                ProductionViewScript i6 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (i6 != null)
                {
                    ProductionItemInfoScript pi = i6.itemInfo;
                    if (pi != null)
                    {
                        // The wash-stone shop and buy responses only reach the production view's
                        // item info child and touch no cache.
                        pi.WashStoneShopResponse = r6;
                    }
                }
                break;
            case 7:
                WashStoneBuyResponse r7 = m_response.WashStoneBuyResponse;
                ProductionViewScript i7 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(SceneId.ProductionView);
                if (i7)
                {
                    ProductionItemInfoScript pi = i7.itemInfo;
                    if (pi != null)
                    {
                        pi.WashStoneBuyResponse = r7;
                    }
                }
                break;
            case 8:
                InEquipmentBatchWashResponse r8 = m_response.InEquipmentBatchWashResponse;
                UpgradeXiLianAllViewer uv = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(SceneId.UpgradeXiLianAllView);
                if (uv != null)
                {
                    // The in-batch response is wrapped in a new batch-wash response holding only
                    // WashDataList, so the viewer's existing setter can be reused; every other
                    // field of the wrapper keeps its default value.
                    EquipmentBatchWashResponse eb = new EquipmentBatchWashResponse();
                    eb.WashDataList = r8.WashDataList;
                    uv.EquipmentBatchWashResponse = eb;
                }
                break;
            default:
                break;
        }
    }
}
