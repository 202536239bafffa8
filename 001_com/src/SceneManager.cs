// The game's own scene manager (missing from the first commit), written from its callers and from
// SceneViewer. It sits on the "Game" scene's UI root ("UI Root"): it opens a scene by id under that
// root (the prefab path comes from PrefabManager's table), hands the view its id, config and manager,
// keeps the open views and the back stack, and runs the lock screens, tips, highlights, music and the
// task guide.
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.prefab;
using com.think.data.cache.lockscene;
using com.think.manager;
using com.think.manager.dialog;

public class SceneManager : MonoBehaviour, ISceneManager
{
    /// <summary>The lock screen (LoadingViewScript), the scene RobotScript calls Scene_Load.</summary>
    private const int LOADING_SCENE = 50001;
    private const int FIGHT_SCENE = 50106;
    private const int RECHARGE_SCENE = 60080;
    private const int EXIT_SCENE = 60103;
    private const string HIGHLIGHT_PREFAB = "Prefabs/GuideHightLight";
    private const float TIP_SECONDS = 2f;

    public enum EnumScenes
    {
        Scenes_TinOreDetailView = 80059,
        Scenes_MenuInfoView = 80060
    }

    public static SceneManager Instance { get; private set; }

    /// <summary>The scene opened at start; after entering the game, the one the server names.</summary>
    public int defaultSceneId = SceneId.LoginViewer;
    /// <summary>Parent of the components kept for reuse (SceneViewer.keepComponent).</summary>
    public Transform cachedComponentParent;
    public SecondUpdater SecondUpdater;
    public NoticeSceneView noticeView;

    public Dictionary<int, GameObject> CachedComponents { get; private set; }
    public bool IsLoading { get; set; }
    /// <summary>Style of the last lock screen (LockSceneItem.Style).</summary>
    public int LoadingType { get; private set; }
    public bool IsSkipDialog { get; set; }
    public bool IsExitDialog { get; set; }
    public bool IsCallbackDialogManagerByLoaded { get; set; }
    public int CacheParentSceneId { get; set; }

    /// <summary>Open views, the last on top.</summary>
    private readonly List<SceneViewer> viewers = new List<SceneViewer>();
    /// <summary>The back stack: ids of the scenes opened, the last on top.</summary>
    private readonly List<int> sceneIds = new List<int>();
    private readonly Dictionary<int, GameObject> highLights = new Dictionary<int, GameObject>();
    private LoadingViewScript loadingView;
    private VersionController mVersionController;
    private int musicIndex = -1;
    private bool musicLoop;
    private AudioSource music;
    private float startTime;

    public Transform root
    {
        get { return transform; }
    }

    /// <summary>The version controller the Sync scene left alive (DontDestroyOnLoad).</summary>
    public VersionController versionController
    {
        get
        {
            if (mVersionController == null)
            {
                mVersionController = (VersionController)FindObjectOfType(typeof(VersionController));
            }
            return mVersionController;
        }
    }

    public int secondFromStartGame
    {
        get { return (int)(Time.realtimeSinceStartup - startTime); }
    }

    void Awake()
    {
        Instance = this;
        CachedComponents = new Dictionary<int, GameObject>();
        startTime = Time.realtimeSinceStartup;
    }

    void Start()
    {
        loadScene(defaultSceneId);
    }

    #region scenes

    public T loadScene<T>(int id) where T : SceneViewer
    {
        return loadScene(id) as T;
    }

    /// <summary>Opens the scene and gives it the focus, or brings an open one to the top and resets it.</summary>
    public SceneViewer loadScene(int id)
    {
        SceneViewer viewer = getSceneViewer(id);
        if (viewer != null)
        {
            viewers.Remove(viewer);
            viewers.Add(viewer);
            Utils.SetActive(viewer.gameObject, true);
            viewer._OnReset();
        }
        else
        {
            ConfigItem config = PrefabManager.instance.GetSceneConfigItem(id);
            UnityEngine.Object prefab = config == null ? null : Resources.Load(config.Path);
            GameObject obj = prefab == null ? null : Utils.getInst(root.gameObject, prefab);
            viewer = obj == null ? null : obj.GetComponent<SceneViewer>();
            if (viewer == null)
            {
                Debug.LogError("SceneManager: no scene " + id);
                if (obj != null)
                {
                    Destroy(obj);
                }
                return null;
            }
            viewer.SceneManager = this;
            viewer.Config = config;
            viewer.SceneId = id;
            viewers.Add(viewer);
            viewer.setFocus();
        }
        if (id != LOADING_SCENE)
        {
            sceneIds.Remove(id);
            sceneIds.Add(id);
            if (loadingView != null && loadingView.LockSceneItem != null && loadingView.LockSceneItem.SceneId == id)
            {
                loadingView.UnLockScene();
            }
        }
        return viewer;
    }

    /// <summary>Loads the scene's prefab ahead of loadScene.</summary>
    public void loadSceneReady(int id)
    {
        ConfigItem config = PrefabManager.instance.GetSceneConfigItem(id);
        if (config != null)
        {
            Resources.Load(config.Path);
        }
    }

    public T getSceneViewer<T>(int id) where T : SceneViewer
    {
        return getSceneViewer(id) as T;
    }

    /// <summary>The open view of that scene, or null.</summary>
    public SceneViewer getSceneViewer(int id)
    {
        for (int i = viewers.Count - 1; i >= 0; i--)
        {
            if (viewers[i] == null)
            {
                viewers.RemoveAt(i);
            }
            else if (viewers[i].SceneId == id)
            {
                return viewers[i];
            }
        }
        return null;
    }

    public SceneViewer getTopViewer()
    {
        viewers.RemoveAll(v => v == null);
        return viewers.Count > 0 ? viewers[viewers.Count - 1] : null;
    }

    /// <summary>Closes the scene's view (its back-stack entry stays; see RemoveSceneId).</summary>
    public void RemoveScene(int id)
    {
        SceneViewer viewer = getSceneViewer(id);
        if (viewer != null)
        {
            viewers.Remove(viewer);
            viewer.IsCallRemove = true;
            Destroy(viewer.gameObject);
        }
    }

    public void RemoveSceneId(int id)
    {
        sceneIds.Remove(id);
    }

    /// <summary>Opens the scene on top of the back stack, or the default scene.</summary>
    public void BackScene()
    {
        loadScene(sceneIds.Count > 0 ? sceneIds[sceneIds.Count - 1] : defaultSceneId);
    }

    public void revertScene()
    {
        BackScene();
    }

    #endregion

    #region lock screens

    /// <summary>Locks the screen until the next server response, for seconds at most.</summary>
    public void AddLockScene(float seconds)
    {
        LockSceneItem item = new LockSceneItem();
        item.Style = UI_Lock_Type.type_net;
        item.MinTime = seconds;
        LockSceneManager.instance.Lock(UI_Lock_Type.type_net);
        AddLockScene(item);
    }

    /// <summary>Shows the lock screen of that style while the scene loads.</summary>
    public void AddLockScene(int sceneId, byte style)
    {
        LockSceneItem item = new LockSceneItem();
        item.SceneId = sceneId;
        item.Style = style;
        AddLockScene(item);
    }

    public void AddLockScene(LockSceneItem item)
    {
        LoadingType = item.Style;
        // a world map lock (LoadingLockView) opens its scene when the next response releases it
        if (item.Request != 0 || item.Style == UI_Lock_Type.type_worldmap)
        {
            LockSceneManager.instance.Lock(UI_Lock_Type.type_net);
        }
        loadingView = loadScene<LoadingViewScript>(LOADING_SCENE);
        if (loadingView != null)
        {
            loadingView.LockSceneItem = item;
        }
    }

    /// <summary>The awaited response came: the lock screen may go.</summary>
    public void UnLockNetData()
    {
        if (loadingView != null)
        {
            loadingView.UnLockNet();
        }
    }

    /// <summary>The lock screen closes: dialogs held back while it showed are shown now.</summary>
    public void RemoveLoading()
    {
        loadingView = null;
        IsLoading = false;
        if (IsCallbackDialogManagerByLoaded)
        {
            IsCallbackDialogManagerByLoaded = false;
            DialogManager.instance.pop();
            DialogManager.instance.popNotice();
        }
    }

    /// <summary>A fight arrived (GameCache.fightResp): the fight scene opens behind a fight lock
    /// screen, the strategy one when a side used a strategy.</summary>
    public void processFightResponse()
    {
        com.think.messages.PlayerFightResponse fight = GameCache.fightResp;
        bool strategy = fight.Strategy_restrain > 0 || fight.Attacker_strategy > 0 || fight.Target_strategy > 0;
        AddLockScene(FIGHT_SCENE, (byte)(strategy ? LockSceneItem.styleType.STYLE_CAMP_WAR : LockSceneItem.styleType.STYLE_CAMP_BATTE));
    }

    #endregion

    #region tips, highlights, guide

    /// <summary>A short message floating over the screen.</summary>
    public void AddTips(string message)
    {
        UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.OTHER_Tip1);
        if (prefab != null)
        {
            GameObject tip = Utils.getInst(root.gameObject, prefab);
            tip.GetComponent<MoveUpAlphaTip>().Msg = message;
            Destroy(tip, TIP_SECONDS);
        }
    }

    /// <summary>Marks the target until closeHightLight(id), or for duration seconds when above 0.
    /// Type 255 shows nothing; boundsType 0 sizes the mark by the collider, others by the widgets.</summary>
    public void createHighLight(int id, Transform target, byte type = 0, byte boundsType = 0, float duration = 0f)
    {
        closeHightLight(id);
        if (target == null || type == byte.MaxValue)
        {
            return;
        }
        GameObject obj = Utils.getInst(target.gameObject, Resources.Load(HIGHLIGHT_PREFAB));
        AbstractHightLight light = obj.GetComponent<AbstractHightLight>();
        light.create(target, boundsType);
        light.close(duration, id, null);
        highLights[id] = obj;
    }

    public void closeHightLight(int id)
    {
        GameObject obj;
        if (highLights.TryGetValue(id, out obj))
        {
            highLights.Remove(id);
            if (obj != null)
            {
                Destroy(obj);
            }
        }
    }

    /// <summary>Goes where a task or guide points: target is "sceneId[,arg...]" (any separator), kept
    /// in GameCache.cachedSceneInfoFromTask for the scene to read; through the switch lock screen
    /// unless lockScene is false.</summary>
    public void GetTaskGuide(string target, bool lockScene = true)
    {
        if (string.IsNullOrEmpty(target))
        {
            return;
        }
        List<int> values = new List<int>();
        foreach (string s in target.Split(new char[] { ',', ';', '|', '_', '&', ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int v;
            if (int.TryParse(s, out v))
            {
                values.Add(v);
            }
        }
        if (values.Count == 0 || values[0] == 0)
        {
            return;
        }
        GameCache.cachedSceneInfoFromTask = values.ToArray();
        if (lockScene)
        {
            AddLockScene(values[0], UI_Lock_Type.type_ui);
        }
        else
        {
            loadScene(values[0]);
        }
    }

    #endregion

    #region music

    public void PlaySound(int index, bool loop)
    {
        musicIndex = index;
        musicLoop = loop;
        if (GameCache.playAduio)
        {
            music = NGUITools.PlaySound(loadAudioClip(index), 1f, 1f);
        }
    }

    /// <summary>Stops the music and forgets it.</summary>
    public void StopSound()
    {
        musicIndex = -1;
    }

    /// <summary>Sound switched off: the music stops but is remembered.</summary>
    public void stopAudio()
    {
        if (music != null)
        {
            music.Stop();
        }
    }

    /// <summary>Sound switched on again: the remembered music plays.</summary>
    public void replayAudio()
    {
        if (musicIndex >= 0)
        {
            PlaySound(musicIndex, musicLoop);
        }
    }

    public AudioClip loadAudioClip(int index)
    {
        return Resources.Load("Sound/" + index, typeof(AudioClip)) as AudioClip;
    }

    #endregion

    #region functions

    public void Recharge()
    {
        loadScene(RECHARGE_SCENE);
    }

    /// <summary>The publisher SDK's user centre; this build has no SDK, so nothing opens.</summary>
    public void UserCenter()
    {
    }

    public void LockFunction()
    {
        AddTips("该功能暂未开放");
    }

    /// <summary>The device's back key: closes the top scene, or asks to quit on the default one.</summary>
    public void ProcessBackKey()
    {
        if (IsLoading || IsExitDialog)
        {
            return;
        }
        SceneViewer top = getTopViewer();
        if (top != null && top.SceneId != defaultSceneId)
        {
            top.OnBack();
        }
        else
        {
            // the parting rewards come with entering the game (GameCache.MorrowAward)
            ExitViewScript exit = loadScene<ExitViewScript>(EXIT_SCENE);
            if (exit != null && GameCache.MorrowAward != null)
            {
                exit.Response = GameCache.MorrowAward;
            }
        }
    }

    #endregion
}
