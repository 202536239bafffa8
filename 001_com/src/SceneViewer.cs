/*
 * SceneViewer is the abstract base for UI scenes. Awake fits the camera's orthographic size to the
 * screen against a 1280-wide design, then builds the child component views, reusing cached copies
 * of the ones marked to keep. Start and each later OnEnable register the scene with every data
 * manager whose updater interface it implements, and OnDisable unregisters it. OnBack and OnRevert
 * either play the tween backwards and finish in a named callback or finish at once, and both end
 * by removing the scene. Tip messages and hint responses are queued and shown through tip slots or
 * prefab instances.
 */
using System;
using System.Collections.Generic;
using com.think.data.switchScene;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.cache.package;
using com.think.data.cache.task;
using com.think.messages;
using UnityEngine;

/// <summary>
/// Scene viewer.
/// </summary>
public abstract class SceneViewer : MonoBehaviour
{
    #region 属性集合

    /// <summary>
    /// 场景ID
    /// </summary>
    private int sceneId;

    /// <summary>
    /// 是否全屏
    /// </summary>
    public bool IsFullScreen;

    /// <summary>
    /// Per-scene manager used for loadScene and RemoveSceneId; the shared manager is reached
    /// separately through global::SceneManager.Instance.
    /// </summary>
    public SceneManager SceneManager{ get; set; }

    /// <summary>
    /// 调用此社去吧对象销毁，取消此值的赋值
    /// </summary>
    public bool IsCallRemove{ get; set; }

    /// <summary>
    /// 例外,不进行任何格式调整
    /// </summary>
    public bool IsExcept;

    /// <summary>
    /// Setting the id pushes it to every built component and restores the frame's tab, so
    /// components set up in Awake receive it only if it is assigned after Awake.
    /// </summary>
    public int SceneId {
        get {
            return sceneId;
        }
        set {
            sceneId = value;
            setSceneId ();
        }
    }
    /// <summary>
    /// 子组件Id
    /// </summary>
    public int[] ComponentIds;
    /// <summary>
    /// 子组件的父级
    /// </summary>
    public Transform[] ComponentParents;
    /// <summary>
    /// 配置
    /// </summary>
    /// <value>The config.</value>
    public ConfigItem Config{ get; set; }

    /// <summary>
    /// 子组件对象
    /// </summary>
    protected ComponentViewer[] components;
    /// <summary>
    /// 背景
    /// </summary>
    public GameObject background;
	
    /// <summary>
    /// 场景中显示tip
    /// </summary>
    public static readonly string EndTipFunctionName = "OnEndTip";
    /// <summary>
    /// 是否回调了关闭操作
    /// </summary>
    private bool isCallOnBack = false;
    /// <summary>
    /// Start 是否已执行
    /// </summary>
    private bool hasStarted = false;
    /// <summary>
    /// tips 显示区域
    /// </summary>
    protected List<TipItemPosition> tipItemPositions;
    /// <summary>
    /// tips 缓存
    /// </summary>
    protected List<TipScript.TipMessage> tipMessages;

    /// <summary>
    /// Filled lazily by CurrentCamera; if no camera is found it stays null and the lookup runs
    /// again on the next access.
    /// </summary>
    private Camera mCamera;

    /// <summary>
    /// 获取当前场景的摄像机 子类获取当前摄像机请使用此方法
    /// </summary>
    /// <value>The current camera.</value>
    public Camera CurrentCamera {
        get {
            if (mCamera == null) {
                mCamera = NGUITools.FindCameraForLayer (gameObject.layer);
            }
            return mCamera;
        }
    }

    #endregion

    #region 函数方法集

    #region 系统方法

    /// <summary>
    /// _OnAwake builds the components, so an override that skips the base call leaves the scene
    /// with no child views.
    /// </summary>
    private void Awake ()
    {
        _OnAwake ();
        if (GameInfo.instance.SdkType == 1037 || GameInfo.instance.SdkType == 1004 || GameInfo.instance.SdkType == 1027) {//特定渠道，设置屏幕分辨率为1280x800
            Screen.SetResolution (1280, 800, true);
        }

        /*************对于/宽大于高****************/
        if (!IsExcept) {
            //屏幕显示区域高度(背景)
            float height = 800f;
            //半透明窗口尺寸整屏非全屏
            if (!IsFullScreen) {
                //屏幕显示区域高度
                 height = 720f;
            }
            //取得屏幕的 宽与 高
            int screenWidth = Screen.width;
            int screenHeight = Screen.height;
            //真实的设备屏幕水平除于垂直
            float realDevice = (float)screenWidth / (float)screenHeight;
            //设计屏幕比例
            float designDevice = 1280 / height;
            //尺寸反转得到垂直高度上的比例
            float designVertical = (float)screenHeight / (float)screenWidth;
            //计算比例 高度上需要的比例

            float need = height / 1280f;
            // needDevice and needVertical are reciprocals. Full screen at 1920x1080 gives
            // 1.6/1.778 = 0.9 and 0.625/0.5625 = 1.111.
            float needDevice = designDevice / realDevice;
            float needVertical = need / designVertical;

            if (IsFullScreen) {            
                // Full screen takes the smaller value; the 1920x1080 example gives
                // orthographicSize 0.9.
                float fix = needDevice > needVertical ? needVertical : needDevice;
                if (CurrentCamera) {
                    CurrentCamera.orthographicSize = fix;
                }
            }
            else{
                // Non-full-screen takes the larger value. At 1280x800 with height 720, needDevice
                // is 1.778*0.625 = 1.111 and needVertical is 0.9, so the size is 1.111.
                float fix = needDevice > needVertical ? needDevice : needVertical;
                if (CurrentCamera) {
                    CurrentCamera.orthographicSize = fix;
                }
            }
        }
    }

    /// <summary>
    /// hasStarted is set only after _OnStart has registered the listeners. Unity's first OnEnable
    /// runs before Start, so registration happens once and not twice.
    /// </summary>
    private void Start ()
    {
        _OnStart ();
        hasStarted = true;
    }

    private void OnDestroy ()
    {
        // OnScaleBackward and OnScaleRevert already ran _OnDestroy and set isCallOnBack, so this
        // check keeps the scene from being removed twice.
        if (!isCallOnBack) {
            _OnDestroy ();
        }
    }

    void OnEnable ()
    {
        // This re-registers only on enables after the first; the first registration comes from
        // _OnStart.
        if (hasStarted) {
            registUpdateListener ();
        }
        _OnEable ();
    }

    void OnDisable ()
    {
        _OnDisable ();
    }

    #endregion

    /// <summary>
    /// Raises the back event.
    /// </summary>
    public virtual void OnBack()
    {
        UITweener tween = this.gameObject.GetComponent<UITweener>();
        // The tween is used only when its eventReceiver is this object, because callWhenFinished
        // names a method to be called on that receiver. Play(false) runs the tween backwards.
        if (tween != null && tween.eventReceiver == this.gameObject)
        {
            tween.callWhenFinished = "OnScaleBackward";
            tween.Play(false);
        }
        else
        {
            OnScaleBackward();
        }
    }

    public virtual void OnRevert()
    {
        UITweener tween = this.gameObject.GetComponent<UITweener>();
        // As in OnBack, the tween path is used only when the tween reports to this object.
        if (tween != null && tween.eventReceiver == this.gameObject)
        {
            // The revert path also asks the shared manager to revert the scene once the tween
            // ends.
            tween.callWhenFinished = "OnScaleRevert";
            tween.Play(false);
        }
        else
        {
            OnScaleRevert();
        }
    }

    public virtual void OnHelp()
    {
        // The help viewer opens only if a scene item exists for sceneId and its Help text is
        // non-empty. The viewer receives this scene as its parent along with the text.
        SceneItem scene = global::com.think.data.switchScene.SceneSwitchManager.instance.GetSceneItem(sceneId);
        if (scene != null) { 
            if(!string.IsNullOrEmpty(scene.Help))
            {
                HelpViewer viewer = this.SceneManager.loadScene<HelpViewer>(PrefabComponentConst.PREFAB_HELP_COMMON);
                viewer.ParentView = this;
                viewer.HelpText = scene.Help;
            }
        }
    }

    protected virtual void _OnAwake ()
    {
        initComponent ();
    }

    /// <summary>
    /// _s the on start.
    /// </summary>
    protected virtual void _OnStart ()
    {
        Logger.Log ("SceneViewer::::OnStart::::::" + this.gameObject + Time.time);
        // Listeners are registered in Start but removed in OnDisable. A scene that is disabled and
        // enabled again is registered again in OnEnable.
        registUpdateListener ();
    }

    protected virtual void _OnEable ()
    {

    }

    protected virtual void _OnDisable ()
    {
        unregistUpdateListener ();
    }

    protected virtual void _OnDestroy ()
    {
        // When IsCallRemove is set, removal is left to whoever set it. Otherwise the shared
        // manager removes the scene by its id.
        if (!IsCallRemove) {
            global::SceneManager.Instance.RemoveScene (SceneId);
        }
    }

    /// <summary>
    /// 场景复用
    /// </summary>
    public virtual void _OnReset ()
    {
        setFocus ();
    }

    /// <summary>
    ///  场景的序列号，便于回退用
    /// </summary>
    protected virtual void setSceneId ()
    {
        if (components != null) {
            foreach (ComponentViewer com in components) {
                if (com != null) {
                    com.SceneId = sceneId;
                }
            }
        }
        // Only a component whose exact type is FrameWorkViewScript is found.
        FrameWorkViewScript frame = GetComponentView<FrameWorkViewScript> ();
        if (frame) {
            if (GameCache.cachedSceneInfoFromTask != null) {
                // Element 0 of the cached array is a scene id and element 1 is an optional tab
                // index. {12, 2} on scene 12 selects tab 2, {12} selects tab 0, and {7, 2} leaves
                // the tab unchanged.
                if (GameCache.cachedSceneInfoFromTask [0] == SceneId) {
                    if (GameCache.cachedSceneInfoFromTask.Length > 1) {
                        frame.SetNavipaneIndex (GameCache.cachedSceneInfoFromTask [1]);
                    } else {
                        frame.SetNavipaneIndex (0);
                    }
                }
            } else {
                byte index = 0;
                // When no saved index exists, TryGetValue leaves index at 0, so the frame is set
                // to tab 0.
                if (GameCache.SceneNavipaneIndexs.TryGetValue (SceneId, out index)) {
                    frame.SetNavipaneIndex (index);
                }
                frame.SetNavipaneIndex (index);
            }

        }
    }

    #region 继续场景的缓存

    /// <summary>
    /// Kept components are moved under the shared cache parent and deactivated before this scene
    /// goes away. This lets initComponent find and reuse them through CachedComponents.
    /// </summary>
    public void keepComponent ()
    {
        if (components != null) {
            foreach (ComponentViewer com in components) {
                if (com != null && com.IsKeep) {
                    com.transform.parent = global::SceneManager.Instance.cachedComponentParent;
                    Utils.SetActive (com.gameObject, false);
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// 初始化子组件
    /// </summary>
    private void initComponent ()
    {
        // ComponentIds and ComponentParents are parallel arrays, and the loop runs over
        // ComponentParents.Length, so ComponentIds must be at least that long. An id of 0 leaves
        // its slot null.
        if (ComponentIds != null
            && ComponentParents != null
            && ComponentParents.Length > 0
            && ComponentIds.Length > 0) {
            int length = ComponentParents.Length;
            components = new ComponentViewer[length];
            for (int i = 0; i < length; i++) {
                if (ComponentIds [i] != 0) {
                    ComponentViewer component = null;
                    PrefabComponentManager.ComponentConfigItem config
                        = PrefabComponentManager.instance.GetPrefabComponentConfig (ComponentIds [i]);
                    if (config != null) {
                        if (config.Keep == 1) {
                            GameObject obj;
                            // A cached object is reactivated and moved under the new parent. It is
                            // given the parent's layer and a zero local position with unit scale.
                            // If the cached entry is null, the slot stays null.
                            if (global::SceneManager.Instance.CachedComponents.TryGetValue (ComponentIds [i], out obj)) {
                                if (obj != null) {
                                    Utils.SetActive(obj, true);
                                    obj.transform.parent = ComponentParents [i];
                                    if (obj.layer != ComponentParents [i].gameObject.layer) {
                                        NGUITools.SetLayer(obj, ComponentParents [i].gameObject.layer);
                                    }
                                    obj.transform.localPosition = Vector3.zero;
                                    obj.transform.localScale = Vector3.one;
                                    component = obj.GetComponent<ComponentViewer> ();
                                }
                            } else {
                                // The first use instantiates the prefab from Resources and caches
                                // it under its id. The failed TryGetValue means the key is absent,
                                // so Add does not hit a duplicate.
                                obj = Utils.getInst (ComponentParents [i].gameObject, 
                                    Resources.Load (config.Path));
                                global::SceneManager.Instance.CachedComponents.Add (ComponentIds [i], obj);
                                component = obj.GetComponent<ComponentViewer> ();
                            }
                            if (component != null) {
                                component.IsKeep = true;
                            }
                        } else {
                            // Components that are not kept are instantiated fresh each time the
                            // scene is built.
                            GameObject obj = Utils.getInst (ComponentParents [i].gameObject, 
                                Resources.Load (config.Path));
                            component = obj.GetComponent<ComponentViewer> ();
                        }
                    }
                    if (component != null) {
                        component.ParentViewer = this;
                        components [i] = component;
                    }
                }
            }
        }
    }

    #region 通用的回调方法

    void OnScaleForward ()
    {
    }

    /// <summary>
    /// This is reached by name from the tween finish or directly from OnBack. It removes the id
    /// from the per-scene manager and sets isCallOnBack before _OnDestroy, so that Unity's
    /// OnDestroy won't run the removal again.
    /// </summary>
    void OnScaleBackward ()
    {
        SceneManager.RemoveSceneId (sceneId);
        isCallOnBack = true;
        _OnDestroy ();
    }

    void OnScaleRevert ()
    {
        SceneManager.RemoveSceneId (sceneId);
        isCallOnBack = true;
        _OnDestroy ();
        // Reverting happens only after this scene has been removed and destroyed.
        global::SceneManager.Instance.revertScene ();
    }

    #endregion

    protected virtual void OnAnimation ()
    {
    }

    /// <summary>
    /// 注册数据监听信息
    /// </summary>
    protected virtual void registUpdateListener ()
    {
        // Interfaces are matched by full name, case-sensitively. Each one implemented by the
        // concrete type registers the scene with the matching manager, and unregistUpdateListener
        // mirrors these checks exactly.
        if (GetType ().GetInterface ("com.think.data.cache.package.IPackageUpdater", false) != null) {
            ((IManager)PackageManager.instance).regist (this as IPackageUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.task.ITaskUpdater", false) != null) {
            TaskManager.instance.regist (this as ITaskUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.general.IGeneralUpdater", false) != null) {
            global::com.think.data.cache.general.GeneralManager.instance.regist (this as global::com.think.data.cache.general.IGeneralUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.cd.ICDUpdater", false) != null) {
            ((IManager)global::com.think.data.cache.cd.CDTimeManager.instance).regist (this as global::com.think.data.cache.cd.ICDUpdater);
        }
    }

    protected virtual void unregistUpdateListener ()
    {
        if (GetType ().GetInterface ("com.think.data.cache.package.IPackageUpdater", false) != null) {
            ((IManager)PackageManager.instance).unregist (this as IPackageUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.task.ITaskUpdater", false) != null) {
            TaskManager.instance.unregist (this as ITaskUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.general.IGeneralUpdater", false) != null) {
            global::com.think.data.cache.general.GeneralManager.instance.unregist (this as global::com.think.data.cache.general.IGeneralUpdater);
        }
        if (GetType ().GetInterface ("com.think.data.cache.cd.ICDUpdater", false) != null) {
            ((IManager)global::com.think.data.cache.cd.CDTimeManager.instance).unregist (this as global::com.think.data.cache.cd.ICDUpdater);
        }
    }

    /// <summary>
    /// 设置焦点
    /// camera 必须设置 event reciver mask 为 2 的倍数
    /// focus 必须通过此方法调用
    /// </summary>
    public virtual void setFocus ()
    {
        //时间与UI冲突， 除非设置UI的事件触发时间在遮罩之后
        UICamera[] cs = gameObject.GetComponentsInChildren<UICamera> ();
        // GetComponentsInChildren returns an empty array rather than null when there is no match.
        // With zero cameras, the else branch clears the focus and the loop does nothing.
        if (cs != null) {
            if (cs.Length == 1) {
                CameraMaskControl.SetFocus (gameObject);
            } else {  
                CameraMaskControl.SetFocus (null);
                for (int i = 0; i < cs.Length; i++) {
                    // With several cameras, each receives events only from its own layer; a camera
                    // on layer 5 gets mask 2^5 = 32.
                    cs [i].eventReceiverMask = (int)Math.Pow (2, cs [i].gameObject.layer);
                }
            }
        }
    }

    /// <summary>
    /// 根据class类型获取子组件对象
    /// </summary>
    /// <typeparam name="T">组件class类</typeparam>
    /// <returns>组件对象</returns>
    public T GetComponentView<T> () where T : ComponentViewer
    {
        if (components != null) {
            foreach (ComponentViewer com in components) {
                // Matching is on the exact type, so a subclass of T is not returned. The first
                // match in slot order wins.
                if (com != null && com.GetType () == typeof(T)) {
                    return com as T;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 使用prefabs的信息生成子组件
    /// </summary>
    /// <typeparam name="T">组件class</typeparam>
    /// <param name="parent">父节点</param>
    /// <param name="id">prefabs id</param>
    /// <returns>组件对象</returns>
    protected T AddComponent<T> (GameObject parent, int id) where T : Component
    {
        // The prefab for the id is instantiated under parent, and the first component of type T is
        // returned, or null if the object has none.
        GameObject obj = Utils.getInst (parent, 
            PrefabComponentManager.instance.GetPrefabComponent (id));
        return obj.GetComponent (typeof(T)) as T;
    }

    protected virtual void OnSwitch (int index)
    {

    }

    /// <summary>
    /// 注册tip显示区域
    /// </summary>
    /// <param name="tip">Tip.</param>
    public void registTipItem (TipItemPosition tip)
    {
        if (tipItemPositions == null) {
            tipItemPositions = new List<TipItemPosition> ();
        }
        tipItemPositions.Add (tip);
    }

    /// <summary>
    /// 追加tip信息,TipScirpt.TipMessage,装载list中
    /// </summary>
    public void appendTip (string message, int index = 0)
    {
        TipScript.TipMessage mess = new TipScript.TipMessage ();
        mess.label = message;
        mess.index = index;
        appendTip (mess);
    }

    /// <summary>
    /// 追加tip信息
    /// </summary>
    public void appendTip (TipScript.TipMessage message)
    {
        if (tipMessages == null) {
            tipMessages = new List<TipScript.TipMessage> ();
        }
        // Contains keeps the same message from being queued twice. The head of the queue is then
        // tried at once.
        if (!tipMessages.Contains (message)) {
            tipMessages.Add (message);
        }
        //list 中lable 相同，tiplist 的也存在
        activeTip ();
    }

    /// <summary>
    /// tips
    /// message 形象是TipItemPosition 类对象
    /// </summary>
    private void activeTip ()
    {
        if (tipMessages != null && tipMessages.Count > 0
            && tipItemPositions != null && tipItemPositions.Count > 0) {
            // Only the head is tried. If the head has index 1 and the only free slot has index 0,
            // nothing is shown even when a later message has index 0; the queue waits for EndTip
            // or the next append.
            TipScript.TipMessage message = tipMessages [0];
            //list 中lable 相同，tiplist 的也存在
            if (activeTip (message)) {
                tipMessages.RemoveAt (0);
            }
        }
    }

    /// <summary>
    /// 激活tip
    /// </summary>
    /// <param name="message">要显示的tip</param>
    /// <returns>执行后的tipMessage是否已经存在在tipItemPositions中</returns>
    private bool activeTip (TipScript.TipMessage message)
    {
        foreach (var tip in tipItemPositions) {
            // The first free slot with the same index takes the message.
            if (tip.IsFree && tip.index == message.index) {
                tip.Message = message;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 结束一个TipMessage
    /// </summary>
    public void EndTip ()
    {
        // A slot freed by a finished tip lets the waiting head of the queue be shown.
        activeTip ();
    }

    public UIHintListResponse ResponseHint {
        set {
            SetViewTips (value);
        }
    }

    protected virtual void SetViewTips (UIHintListResponse response)
    {
        // The first response's list becomes the queue itself, and later responses append their
        // items. Draining then starts at once.
        if (__listHit == null) {
            __listHit = response.UiHintList;
        } else {
            foreach (var item in response.UiHintList) {
                __listHit.Add (item);
            }
        }
        AddViewHitTips ();
    }

    /// <summary>
    /// 添加场景中的watining文字显示
    /// </summary>
    protected virtual void AddViewHitTips ()
    {
        AddViewTips (this.gameObject);
    }
    /// <summary>
    /// 添加场景中警告信息
    /// </summary>
    protected void AddViewTips (GameObject mParnt)
    {
        // One hint is shown per call, and the next call is scheduled by name after 0.5 s. With
        // three hints, they appear at 0, 0.5 and 1.0 s, and EndViewTips runs at 1.5 s.
        if (__listHit != null && __listHit.Count > 0) {
            AddViewTip (Param.OTHER_Tip2, mParnt, __listHit [0]);
            __listHit.RemoveAt (0);
            Invoke ("AddViewHitTips", 0.5f);
        } else {
            EndViewTips ();
        }
    }
    protected List<UIHintResponse> __listHit;
    protected UnityEngine.Object mPrfabsBoxTips;

    /// <summary>
    /// 添加一个场景中警告
    /// </summary>
    /// <param name="prefabsId">TIP样式</param>
    /// <param name="mParnt">父根据点</param>
    /// <param name="response">返回参数</param>
    protected virtual void AddViewTip (int prefabsId, GameObject mParnt, UIHintResponse response)
    {
        AddViewTip2 (prefabsId, mParnt, response.WarningContent);
    }

    public void AddViewTip2 (int prefabsId, GameObject mParnt, string msg)
    { 
        // The prefab is looked up on every call and stored in the field. If the lookup returns
        // null, nothing is shown. The new instance is activated and, when it has a MoveUpAlphaTip,
        // given the text.
        mPrfabsBoxTips = PrefabComponentManager.instance.GetPrefabComponent (prefabsId);
        if (mPrfabsBoxTips != null) {
            GameObject moveUpAlphaTip = Utils.getInst (mParnt, mPrfabsBoxTips);
            Utils.SetActive (moveUpAlphaTip, true);
            MoveUpAlphaTip mMulpt = moveUpAlphaTip.GetComponent<MoveUpAlphaTip> ();
            if (mMulpt != null) {
                mMulpt.Msg = msg;
            }
        }
    }

    protected virtual void EndViewTips ()
    {

    }

    #endregion
}
