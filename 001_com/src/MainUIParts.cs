/*
 * Runs the widgets of the main screen, each fed by a manager or cache and bound while enabled. An
 * activity hint counts down once a second through SceneManager's SecondUpdater. The function bar
 * and quest panel follow FunctionManager and TaskManager, the buildings read
 * GameCache.playerCities, and the cooldown rows follow CDTimeManager with add, update and delete
 * events. A chat ticker shows one message at a time and queues the rest, and a function popup lays
 * out its own buttons. Most parts register in Start or OnEnable and unregister in OnDisable, so an
 * update reaches them only while they are active.
 */
using System.Collections.Generic;
using com.think.data.function;
using com.think.data.cache;
using System;
using com.think;
using com.think.messages;
using com.think.io;
using com.think.data.cache.task;
using com.think.manager.guide;
using com.think.manager.chat;
using UnityEngine;

/// <summary>
/// Shows one SkipHintResponse: type 1 shows a loaded texture and an optional countdown, any other
/// type a sprite icon with the hint's title. As an ISecondUpdate it ticks Time down while it is
/// registered.
/// </summary>
public class ActiviteItemScript : MonoBehaviour, ISecondUpdate
{
    public UITexture textureIcon;
    public UISprite spriteIcon;
    public UILabel labelName;
    public GameObject objGeneral;
    public UIButtonEventScript buttonActivite = null;
    /// <summary>
    /// Told through OnDelActivite once the countdown reaches zero.
    /// </summary>
    public MainUI Mui;

    private SkipHintResponse response;
    public SkipHintResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            if (response != null)
            {
                if (response.Type == 1)
                {
                    Utils.SetActive(objGeneral, true);
                    // Each type-1 assignment builds a new material on the "Unlit/Transparent
                    // Colored" shader, with the texture loaded from "Look/" plus Outside_icon.
                    UnityEngine.Material lu = new UnityEngine.Material(Shader.Find("Unlit/Transparent Colored"));
                    lu.mainTexture = Utils.LoadTextureAsResource("Look/" + response.Outside_icon);
                    textureIcon.material = lu;

                    // Only a positive Time registers the tick and shows the label; for example,
                    // Time 90 shows the duration string for 90 seconds, and OnUpdate counts it
                    // down.
                    if (response.Time > 0)
                    {
                        SceneManager.Instance.SecondUpdater.Regist(this);
                        labelName.text = Utils.GetDurationTimeString(response.Time);
                        Utils.SetActive(labelName.gameObject, true);
                    }
                }
                else
                {
                    Utils.SetActive(objGeneral, false);
                    Utils.SetActive(spriteIcon.transform.parent.gameObject, true);
                    // The numeric Outside_icon is used as the sprite name: icon 1203 selects
                    // sprite "1203".
                    spriteIcon.spriteName = Convert.ToString(response.Outside_icon);
                    labelName.text = response.Title;
                    Utils.SetActive(labelName.gameObject, true);
                }

                //显示高亮
                SceneManager.Instance.createHighLight(19850319, buttonActivite.gameObject.transform, 0, 0);
            }
            else
            {
                // A null hint stops the tick and closes the highlight by the same id that the
                // non-null branch creates.
                SceneManager.Instance.SecondUpdater.Unregist(this);
                SceneManager.Instance.closeHightLight(19850319);
            }
        }
    }

    /// <summary>
    /// OnDisable always unregisters, so re-enabling with time still left must register again, or
    /// the countdown would stay frozen.
    /// </summary>
    void OnEnable()
    {
        if (response != null && response.Time > 0)
        {
            SceneManager.Instance.SecondUpdater.Regist(this);
        }
    }
    void OnDisable()
    {
        SceneManager.Instance.SecondUpdater.Unregist(this);
    }

    /// <summary>
    /// Button message: type 1 opens scene 60117 and hands it the hint, type 0 loads the hint's
    /// Ui_id scene, and any other type does nothing.
    /// </summary>
    private void OnFunction()
    {
        if (response != null)
        {
            if (response.Type == 1)
            {
                DialogEventViewScript script = SceneManager.Instance.loadScene<DialogEventViewScript>(60117);
                script.Response = response;
            }
            else if (response.Type == 0)
            {
                SceneManager.Instance.loadScene(response.Ui_id);
            }
        }
    }

    /// <summary>
    /// Called every second while registered, which happens only after a non-null hint with positive
    /// Time. Time 1 becomes 0, the label shows the zero duration, Mui drops the activity, and
    /// ticking stops.
    /// </summary>
    public void OnUpdate()
    {
        response.Time--;

        labelName.text = Utils.GetDurationTimeString(response.Time);

        if (response.Time <= 0)
        {
            Mui.OnDelActivite();

            SceneManager.Instance.SecondUpdater.Unregist(this);
        }
    }
}
/// <summary>
/// The main function bar and the current-quest panel. While enabled it is FunctionManager's
/// LastFunctionUpdater (only when IsMainFunctionButton is set) and one of TaskManager's updaters,
/// so new functions and quest notices reach it.
/// </summary>
public class ActivityInfoScript : ComponentViewer, IUpdater, ITaskUpdater, ILastFunctionUpdater
{
    /// 新手活动id
    public const int EventNewSoliderID = 90001;

    /// <summary>
    /// Static handle to the instance whose Start ran last.
    /// </summary>
    public static ActivityInfoScript activityRoot;
    /// <summary>
    /// Slot use: _OnStart fills slots from 0 in the order of the function list, then
    /// resetAwardButton takes slot 1 and updateLastFunc takes slot 6, so the array needs at least
    /// seven entries.
    /// </summary>
    public UIButtonEventScript[] buttons;
    public GameObject prefabAwards;
    private AwardsViewScript awards;
    public UILabel labelTaskName;
    public UILabel labelTaskState;
    public UISprite spriteIcon;
    public GameObject acceptTaskButton;
    public FunctionNotify[] notifies;
    //是否主界面功能按钮
    public bool IsMainFunctionButton = true;
    //主界面功能按钮的类型
    public byte functionType = 1;

    private QuestNotifyResponse resp;
    public QuestNotifyResponse Response
    {
        set
        {
            resp = value;
            Init();
        }
    }

    void Start()
    {
        activityRoot = this;
        
        _OnStart();
    }

    /// <summary>
    /// Binds one button per function of group functionType: click target, event, icon sprite and
    /// notify id. The list must not outnumber the buttons. It then sets up the award slot and
    /// registers with FunctionManager.
    /// </summary>
    protected virtual void _OnStart()
    {
        List<FunctionItem> li = FunctionManager.instance.getFunctions(functionType);
        int indexP = 0;
        foreach (FunctionItem item in li)
        {
            buttons[indexP].receiver = gameObject;
            buttons[indexP].keyEvent = item.Event;
            UISprite sprite = buttons[indexP].GetComponentInChildren<UISprite>();
            sprite.spriteName = Convert.ToString(item.Icon);

            FunctionNotify notify = buttons[indexP].GetComponent<FunctionNotify>();
            notify.FunctionId = item.Notify;

            indexP++;
        }
        resetAwardButton();
        OnReqiestFunctionManager();
    }
    private void OnReqiestFunctionManager()
    {
        if (IsMainFunctionButton) { FunctionManager.instance.LastFunctionUpdater = this; }
    }

    /// <summary>
    /// Registers with both managers on every enable, which OnDisable undoes.
    /// </summary>
    void OnEnable()
    {
        OnReqiestFunctionManager();
        TaskManager.instance.regist(this);
    }

    /// <summary>
    /// Clears the manager's last-function updater whatever IsMainFunctionButton says.
    /// </summary>
    void OnDisable()
    {
        FunctionManager.instance.LastFunctionUpdater = null;
        TaskManager.instance.unregist(this);
    }

    /// <summary>
    /// 更新最新功能
    /// </summary>
    /// <param name="lastFunc"></param>
    private void updateLastFunc(FunctionItem lastFunc)
    {
        int indexP = 6;

        //按钮关闭一定要清除值，否则会有问题
        FunctionNotify notifyOld0 = buttons[indexP].GetComponent<FunctionNotify>();
        if (notifyOld0) { notifyOld0.FunctionId = 0; }

        // Slot 6 is shown and rebound to the newest function, its event and its icon, then given
        // that function's notify id.
        Utils.SetActive(buttons[indexP].gameObject, true);
        buttons[indexP].receiver = gameObject;
        buttons[indexP].keyEvent = lastFunc.Event;
        UISprite sprite = buttons[indexP].GetComponentInChildren<UISprite>();
        sprite.spriteName = Convert.ToString(lastFunc.Icon);

        FunctionNotify notify = buttons[indexP].GetComponent<FunctionNotify>();
        notify.FunctionId = lastFunc.Notify;
    }


    /// <summary>
    /// 奖励界面
    /// </summary>
    /// <param name="button"></param>
    /// <param name="funcEvent"></param>
    private void judgeAward(GameObject button, int funcEvent)
    {
        // Creates the awards view under the button once, and only for event 90001.
        if (funcEvent == EventNewSoliderID && awards == null)
        {
            GameObject temp = Utils.getInst(button, prefabAwards);
            awards = temp.GetComponent<AwardsViewScript>();
            awards.mParnt = gameObject;
        }
    }

    /// <summary>
    /// Highlights the awards view's parent button under id 10086, the same id that CloseAwardLight
    /// and resetAwardButton close.
    /// </summary>
    public void AddAwardLight()
    {
        if (awards != null)
        {
            SceneManager.Instance.createHighLight(10086, awards.gameObject.transform.parent, 2, 0);
        }
    }
    public void CloseAwardLight()
    {
        SceneManager.Instance.closeHightLight(10086);
    }

    /// <summary>
    /// Slot 1 is shown while GameCache.awards holds entries, bound to the first function of group
    /// 10, with the awards view created under it once. A null or empty award list hides the slot,
    /// destroys the view and closes its highlight.
    /// </summary>
    public void resetAwardButton()
    {
        int indexP = 1;

        if (GameCache.awards != null && GameCache.awards.Count > 0)
        {
            Utils.SetActive(buttons[indexP].gameObject, true);

            // Indexing [0] needs function group 10 to have at least one entry.
            FunctionItem fInfo = FunctionManager.instance.getFunctions(10)[0];
            buttons[indexP].receiver = gameObject;
            buttons[indexP].keyEvent = fInfo.Event;
            UISprite sprite = buttons[indexP].GetComponentInChildren<UISprite>();
            if (sprite != null) { sprite.spriteName = Convert.ToString(fInfo.Icon); }

            FunctionNotify notify = buttons[indexP].GetComponent<FunctionNotify>();
            notify.FunctionId = fInfo.Notify;

            if (awards == null)
            {
                GameObject temp2 = Utils.getInst(buttons[indexP].gameObject, prefabAwards);
                awards = temp2.GetComponent<AwardsViewScript>();
                awards.mParnt = gameObject;
            }
        }
        else
        {
            Utils.SetActive(buttons[indexP].gameObject, false);
            if (awards != null)
            {
                Utils.SetActive(awards.gameObject, false);
                Destroy(awards.gameObject);
                SceneManager.Instance.closeHightLight(10086);
            }
        }
    }

    /// <summary>
    /// Every key goes to FunctionManager; event 90001 also opens the awards scene 60060.
    /// </summary>
    private void OnFunction(int keyEvent)
    {
        FunctionManager.instance.OnFunction(keyEvent);

        if (keyEvent == EventNewSoliderID)
        {
            SceneManager.Instance.loadScene<AwardsViewScript>(60060);
        }
    }

    /// <summary>
    /// ILastFunctionUpdater callback; a null item leaves slot 6 as it is.
    /// </summary>
    public void UpdateLastFunction(FunctionItem item)
    {
        if (item != null) updateLastFunc(item);
    }


    /// <summary>
    /// QuestState 2 marks the quest as deliverable: the state label is hidden, the accept button is
    /// shown and the second notify is set. Any other state shows "未完成". A QuestIcon of 0 hides the
    /// icon.
    /// </summary>
    private void Init()
    {
        labelTaskName.text = resp.QuestName;
        labelTaskState.text = resp.QuestState == 2 ? "可交付" : "未完成";
        Utils.SetActive(labelTaskState.gameObject, resp.QuestState != 2);
        Utils.SetActive(acceptTaskButton, resp.QuestState == 2);

        if (resp.QuestIcon != 0)
        {
            Utils.SetActive(spriteIcon.gameObject, true);
            spriteIcon.spriteName = Convert.ToString(resp.QuestIcon);
        }
        else
        {
            Utils.SetActive(spriteIcon.gameObject, false);
        }
        if (resp.QuestState == 2)
        {
            notifies[1].SetState(3, 0, true);
        }
    }

    /// <summary>
    /// Binds the two notify markers to their fixed function ids once the scene id is set.
    /// </summary>
    protected override void InitSceneId()
    {
        base.InitSceneId();

        notifies[0].FunctionId = 50102006;
        notifies[1].FunctionId = 50102007;
    }



    /// <summary>
    /// Either branch leaves SceneNavipaneIndexs[60019] equal to the quest's type before scene 60019
    /// loads. Nothing happens before a quest notice has arrived.
    /// </summary>
    private void OnPressTask()
    {
        if (resp != null)
        {
            if (GameCache.SceneNavipaneIndexs.ContainsKey(60019))
            {
                GameCache.SceneNavipaneIndexs[60019] = resp.QuestType;
            }
            else
            {
                GameCache.SceneNavipaneIndexs.Add(60019, resp.QuestType);
            }
            SceneManager.Instance.loadScene(60019);
        }
    }

    /// <summary>
    /// Sends quest request type 1 for the shown quest and records that quest in GuideManager with
    /// state 3. It needs resp to be set.
    /// </summary>
    private void OnPressAcceptTask()
    {
        RequestFactory.GetQuestRequest(1, resp.QuestType, resp.QuestID);
        GuideManager.instance.setTask(resp.QuestID, 3);
    }

    /// <summary>
    /// Only UPDATE events of TASK_NOTIFY items refresh the panel, through Response and so through
    /// Init.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item != null && type == UpdateType.UPDATE && item.GetUpdateItemType() == UpdateItemType.TASK_NOTIFY)
        {
            TaskNotifyItem notify = item as TaskNotifyItem;
            this.Response = notify.NotifyResponse;
        }
    }

    /// <summary>
    /// Whole-list refreshes are ignored.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {

    }

}
/// <summary>
/// The city's building buttons, indexed by ConstructType - 1: type 1 is buildings[0] and type 11 is
/// buildings[10]. Each button's keyEvent is set to its type, so clicks reach OnInfomation with that
/// type.
/// </summary>
public class BuildingsViewScript : MonoBehaviour
{
    public UIButtonEventScript[] buildings;
    private PlayerCityResponse response;

    public MainViewScript mainViewer { get; set; }

    public PlayerCityResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    private ConstructResponse singleBuilding;
    public ConstructResponse SingleBuilding
    {
        set
        {
            singleBuilding = value;
            UpdateSingle();
        }
    }

    /// <summary>
    /// Draws from the cached cities when they are already loaded; otherwise it waits for Response
    /// to be set.
    /// </summary>
    void Start()
    {
        if (GameCache.playerCities != null)
        {
            Response = GameCache.playerCities;
        }
    }

    /// <summary>
    /// Shows each listed building and writes its level into the child label named "Label - Level".
    /// Buildings missing from the list keep their current state.
    /// </summary>
    private void Init()
    {
        foreach (ConstructResponse resp in response.ConstructResponseList)
        {

            GameObject building = buildings[resp.ConstructType - 1].gameObject;
            Utils.SetActive(building, true);

            UILabel[] labels = building.GetComponentsInChildren<UILabel>();
            if (labels != null)
            {
                foreach (UILabel l in labels)
                {
                    if (l.name == "Label - Level")
                    {
                        l.text = Convert.ToString(resp.Level);
                    }
                }
            }
            buildings[resp.ConstructType - 1].keyEvent = resp.ConstructType;
        }
    }

    /// <summary>
    /// Shows one changed building and writes its level into the first UILabel found under it.
    /// </summary>
    private void UpdateSingle()
    {
        GameObject building = buildings[singleBuilding.ConstructType - 1].gameObject;
        Utils.SetActive(building, true);

        UILabel label = building.GetComponentInChildren<UILabel>();
        if (label)
        {
            label.text = Convert.ToString(singleBuilding.Level);
        }
        buildings[singleBuilding.ConstructType - 1].keyEvent = singleBuilding.ConstructType;
    }

    private void hideNotify()
    {
        foreach (UIButtonEventScript button in buildings)
        {
            Utils.SetActive(button.gameObject, false);
        }
    }

    /// <summary>
    /// Type 11 opens scene 50108. Any other type loads scene 60002, then hands it the cached
    /// construct of that type. The viewer registered there must be a BuildInfoViewScript, or the
    /// cast throws.
    /// </summary>
    private void OnInfomation(int index)
    {
        //雇佣兵
        if (index == 11)
        {
            SceneManager.Instance.loadScene(50108);
        }
        else
        {
            SceneManager.Instance.loadScene(60002);
            if (GameCache.playerCities != null)
            {
                foreach (ConstructResponse resp in GameCache.playerCities.ConstructResponseList)
                {
                    if (resp.ConstructType == index)
                    {
                        SceneViewer viewer = SceneManager.Instance.getSceneViewer(60002);
                        if (viewer != null)
                        {
                            BuildInfoViewScript script = (BuildInfoViewScript)viewer;
                            script.Response = resp;
                        }
                        break;
                    }
                }
            }
        }
    }

}
/// <summary>
/// One cooldown row: name, remaining time or description, an icon chosen by State, and a button
/// that sends the CD request for this row's Id.
/// </summary>
public class CDListItemViewScript : MonoBehaviour
{
    public UILabel labelTime;
    public UILabel labelType;
    public UISprite buttonIcon;
    public UIButtonEventScript button;
    public TweenColor tweenColor = null;

    private CDTimeResponse response;
    /// <summary>
    /// Seconds left, taken from CdTime and later from SetDuration.
    /// </summary>
    private float duration;
    public CDTimeResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            duration = response.CdTime;

            // The button shows while the row is in State 2 or still cooling down.
            Utils.SetActive(button.gameObject, response.State == 2 || response.CdTime > 0);
            if (labelType)
            {
                labelType.text = response.Name;
            }
            labelTime.text = response.CdTime > 0 ? Utils.GetDurationTimeString(response.CdTime) : response.Desc;
            buttonIcon.spriteName = response.State == 2 ? "10034" : "10033";
            labelTime.color = Color_.GetCdColor(response.Color);
        }
    }

    /// <summary>
    /// An outside ticker pushes the remaining time here, truncated for display: 59.7 shows as 59
    /// seconds. Zero or less shows the description in colour 0.
    /// </summary>
    public void SetDuration(float duration_)
    {
        duration = duration_;
        if (duration_ > 0)
        {
            labelTime.text = Utils.GetDurationTimeString((int)duration);
        }
        else
        {
            labelTime.text = response.Desc;
            labelTime.color = Color_.GetCdColor(0);
        }
    }

    /// <summary>
    /// 设置tip为提示一闪一闪
    /// </summary>
    /// <param name="durationTime">持续时间</param>
    public void SetTipsByColor(float durationTime)
    {
        // While the tween is enabled, repeat calls are ignored. The Invoke disables it after
        // durationTime seconds, which lets the next call flash again.
        if (!tweenColor.enabled)
        {
            tweenColor.Play(true);
            Invoke("CloseTipByColor", durationTime);
        }
    }

    private void CloseTipByColor()
    {
        tweenColor.enabled = false;
    }

    /// <summary>
    /// Clears the cooldown only in the local response, without any request.
    /// </summary>
    private void resetCdTime()
    {
        response.CdTime = 0;
        response.IsCanUse = true;
    }

    /// <summary>
    /// CD request type 2 for this row's Id.
    /// </summary>
    private void SendResetCDRequest()
    {
        RequestWrapper wrap;
        RequestHelper.GetCDTimeRequest(out wrap, 2, response.Id);
        QueueCache.instance.sendRequest(wrap);
    }

    /// <summary>
    /// Sends type 1 when the row is in State 2, otherwise type 0, for the same Id.
    /// </summary>
    private void OnDisableCD()
    {
        RequestWrapper wrap;
        RequestHelper.GetCDTimeRequest(out wrap, (byte)(response.State == 2 ? 1 : 0), response.Id);
        QueueCache.instance.sendRequest(wrap);
    }
}
/// <summary>
/// A single row fixed to one cdType. It registers with CDTimeManager in Start and unregisters in
/// OnDisable.
/// </summary>
public class CDListItemViewer : CDListItemViewScript, IUpdater, com.think.data.cache.cd.ICDUpdater
{
    public byte cdType;

    void Start()
    {
        ((IManager)com.think.data.cache.cd.CDTimeManager.instance).regist(this);
    }
    void OnDisable()
    {
        ((IManager)com.think.data.cache.cd.CDTimeManager.instance).unregist(this);
    }

    /// <summary>
    /// Any event type whose item has a matching Type replaces the shown response.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.CD_TIME)
        {
            CDTimeResponse response = (item as com.think.data.cache.cd.CDTimeItem).Response;
            if (response.Type == cdType)
            {
                Response = response;
            }
        }
    }

    /// <summary>
    /// The first CD item of the matching type wins; later ones are skipped.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {
        foreach (IUpdateItem t in items)
        {
            if (t.GetUpdateItemType() == UpdateItemType.CD_TIME)
            {
                com.think.data.cache.cd.CDTimeItem item = (t as com.think.data.cache.cd.CDTimeItem);

                if (item.Response.Type == cdType)
                {
                    Response = item.Response;
                    break;
                }
            }
        }
    }
}
/// <summary>
/// A list of cooldown rows kept in step with CDTimeManager: full rebuilds through UpdateItemList
/// and single add, update and delete events through UpdateItem. The background is resized to the
/// row count.
/// </summary>
public class CDListViewScript : MonoBehaviour, IUpdater
{
    public byte maxCanShowCDNum { get; set; }

    private List<CDListItemViewScript> cdList;
    public GameObject listItem;
    public GameObject checkObj;
    public GameObject btnObj;
    public UISprite spriteCDListBackground;
    /// <summary>
    /// Filter on CD types; null lets every type in.
    /// </summary>
    public byte[] cdType;
    private bool isHide = true;
    private bool InitCdList = true;

    void Start()
    {
        maxCanShowCDNum = 5;
        ((IManager)com.think.data.cache.cd.CDTimeManager.instance).regist(this);
    }
    void OnDisable()
    {
        ((IManager)com.think.data.cache.cd.CDTimeManager.instance).unregist(this);
    }

    private void Clear()
    {
        if (cdList != null)
        {
            foreach (CDListItemViewScript item in cdList)
            {
                Utils.SetActive(item.gameObject, false);
                Destroy(item.gameObject);
            }
            cdList.Clear();
            cdList = null;
        }
    }

    public List<CDListItemViewScript> CDList
    {
        get
        {
            return cdList;
        }
    }

    /// <summary>
    /// UPDATE replaces the response of the row with the same Id. ADD builds a row when the type
    /// passes the filter. Delete removes the row with that Id. After ADD or Delete the background
    /// is resized if a list exists.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.CD_TIME)
        {
            com.think.data.cache.cd.CDTimeItem cItem = item as com.think.data.cache.cd.CDTimeItem;
            CDTimeResponse response = cItem.Response;
            if (type == UpdateType.UPDATE)
            {
                if (cdList != null)
                {
                    foreach (CDListItemViewScript script in cdList)
                    {
                        if (script.Response.Id == response.Id)
                        {
                            script.Response = response;
                            break;
                        }
                    }
                }
            }
            else if (type == UpdateType.ADD)
            {
                if (isValidCd(response))
                {
                    // New rows are tied to the draggable panel so they scroll with the others.
                    UIDraggablePanel panel = this.GetComponentInChildren<UIPanel>().GetComponentInChildren<UIDraggablePanel>();
                    if (cdList == null)
                    {
                        cdList = new List<CDListItemViewScript>();
                    }
                    UIGrid table = this.GetComponentInChildren<UIGrid>();

                    GameObject temp = Utils.getInst(table.gameObject, listItem);
                    UIDragPanelContents content = temp.GetComponentInChildren<UIDragPanelContents>();
                    content.draggablePanel = panel;
                    table.Reposition();

                    UIButtonEventScript button = temp.GetComponentInChildren<UIButtonEventScript>();
                    // The row's own object receives its button clicks, so its OnDisableCD answers
                    // them.
                    button.receiver = temp;

                    CDListItemViewScript script = temp.GetComponentInChildren<CDListItemViewScript>();
                    script.Response = response;
                    cdList.Add(script);
                }
                if (cdList != null)
                {
                    OnSetCdListBackreoundScale();
                }
            }
            else if (type == UpdateType.Delete)
            {
                if (cdList != null)
                {
                    foreach (CDListItemViewScript script in cdList)
                    {
                        if (script.Response.Id == response.Id)
                        {
                            Utils.SetActive(script.gameObject, false);
                            Destroy(script.gameObject);
                            this.GetComponentInChildren<UIGrid>().Reposition();
                            // The break right after Remove ends the foreach, because enumerating a
                            // List after changing it throws.
                            cdList.Remove(script);
                            break;
                        }
                    }
                }
                if (cdList != null)
                {
                    OnSetCdListBackreoundScale();
                }
            }
        }
    }

    /// <summary>
    /// A null or empty list leaves the current rows untouched. Otherwise all rows are rebuilt from
    /// the items marked IsInCdList that pass the type filter.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {
        if (items == null || items.Count == 0)
        {
            return;
        }
        Clear();

        UIDraggablePanel panel = this.GetComponentInChildren<UIPanel>().GetComponentInChildren<UIDraggablePanel>();
        cdList = new List<CDListItemViewScript>();
        UIGrid table = this.GetComponentInChildren<UIGrid>();

        foreach (IUpdateItem t in items)
        {
            if (t.GetUpdateItemType() == UpdateItemType.CD_TIME)
            {
                com.think.data.cache.cd.CDTimeItem it = (t as com.think.data.cache.cd.CDTimeItem);

                if (it.IsInCdList)
                {
                    CDTimeResponse response = it.Response;
                    if (isValidCd(response))
                    {
                        GameObject temp = Utils.getInst(table.gameObject, listItem);
                        UIDragPanelContents content = temp.GetComponentInChildren<UIDragPanelContents>();
                        content.draggablePanel = panel;

                        UIButtonEventScript button = temp.GetComponentInChildren<UIButtonEventScript>();
                        button.receiver = temp;

                        CDListItemViewScript script = temp.GetComponentInChildren<CDListItemViewScript>();
                        script.Response = response;
                        cdList.Add(script);
                    }
                }
            }
        }

        table.Reposition();
        OnSetCdListBackreoundScale();

        if (InitCdList)
        {
            InitCdList = true;
            table.gameObject.transform.parent.gameObject.GetComponent<UIDraggablePanel>().RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Height is 10 + 90 per row, capped at maxCanShowCDNum: 3 rows give 280, and 7 rows with the
    /// cap of 5 give 460. y = 275 - height/2 keeps the top edge at 275, so 280 puts the centre at
    /// 135.
    /// </summary>
    private void OnSetCdListBackreoundScale()
    {
        Utils.SetActive(spriteCDListBackground.gameObject, true);
        Vector3 value1;
        value1 = spriteCDListBackground.transform.localScale;
        value1.y = 10 + 90 * (cdList.Count < maxCanShowCDNum ? cdList.Count : maxCanShowCDNum);
        spriteCDListBackground.transform.localScale = value1;

        value1 = spriteCDListBackground.transform.localPosition;
        value1.y = 275 - spriteCDListBackground.transform.localScale.y / 2;
        spriteCDListBackground.transform.localPosition = value1;
    }

    /// <summary>
    /// True when no filter is set or the response's Type is one of cdType.
    /// </summary>
    private bool isValidCd(CDTimeResponse response)
    {
        bool result = true;

        if (cdType != null)
        {
            result = false;

            foreach (byte type in cdType)
            {
                if (response.Type == type)
                {
                    result = true;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Each press turns the arrow 180° about y and toggles checkObj. Hiding it also unchecks its
    /// checkbox.
    /// </summary>
    private void OnRation()
    {
        if (isHide)
        {
            btnObj.transform.Rotate(0, 180, 0);

            Utils.SetActive(checkObj, true);
        }
        else
        {
            btnObj.transform.Rotate(0, 180, 0);

            UICheckbox c =checkObj.GetComponentInChildren<UICheckbox>();
            Utils.SetActive(checkObj, false);
            c.isChecked = false;
        }

        isHide = !isHide;

    }

}
/// <summary>
/// A chat ticker that shows one message at a time. Messages that arrive while one is showing queue
/// in chatLists and appear in arrival order.
/// </summary>
public class ChatViewScript : ComponentViewer, IChatUpdater
{
    public UILabel labelChat;
    public UIPanel panelChat;

    /// <summary>
    /// The panel's starting position and clip range, restored before each message so each one
    /// starts unscrolled.
    /// </summary>
    private Vector3 v3LabelPossition;
    private Vector4 v4PanelCenter;

    private int maxLineCount;
    private List<string> chatLists;
    private bool isStartChat = false;

    void Start()
    {
        labelChat.text = string.Empty;
        v3LabelPossition = panelChat.transform.localPosition;
        v4PanelCenter = panelChat.clipRange;
    }

    void OnDestroy()
    {
    }

    private void OnChat()
    {
        SceneManager.Instance.loadScene(60055);
    }

    public byte getChatType()
    {
        return 0;
    }


    /// <summary>
    /// Shown at once when the ticker is idle, otherwise queued.
    /// </summary>
    public void UpdateChat(ChatResponse response)
    {
        if (!isStartChat)
        {
            AddChat(response.Content);
        }
        else
        {
            if (chatLists == null)
            {
                chatLists = new List<string>();
            }

            chatLists.Add(response.Content);
        }
    }

    /// <summary>
    /// Marks the ticker idle, then shows the oldest queued message, if any.
    /// </summary>
    private void AddChatByTime()
    {
        isStartChat = false;
        if (chatLists != null && chatLists.Count > 0)
        {
            AddChat(chatLists[0]);
            chatLists.RemoveAt(0);
        }
    }

    /// <summary>
    /// A label three or more lines high scrolls up by 24 every 3 seconds, one step per line beyond
    /// the first, then moves to the next message. For 5 lines, steps come at 3, 6, 9 and 12
    /// seconds, and at 15 the next message shows. Shorter text stays 3 seconds.
    /// </summary>
    private void AddChat(string msg)
    {
        isStartChat = true;
        labelChat.text = msg;
        panelChat.transform.localPosition = v3LabelPossition;
        panelChat.clipRange = v4PanelCenter;
        maxLineCount = labelChat.maxLineCount;

        if (labelChat.relativeSize.y >= 3)
        {
            maxLineCount = (int)(labelChat.relativeSize.y - 1);
            InvokeRepeating("UpdateLabelPossition", 3, 3);
        }
        else
        {
            Invoke("AddChatByTime", 3);
        }

    }

    /// <summary>
    /// Bounds width plus a quarter of it (half the extent), times the label's x scale: size 200 at
    /// scale 1 gives 250.
    /// </summary>
    private float LabelWidth(UILabel labell)
    {

        Bounds mybounds = NGUIMath.CalculateRelativeWidgetBounds(labell.transform);
        float width = (mybounds.size.x + mybounds.extents.x / 2f) * labell.cachedTransform.localScale.x;
        return width;
    }

    private float LabelHeight(UILabel labell)
    {
        Bounds mybounds = NGUIMath.CalculateRelativeWidgetBounds(labell.transform);
        float hight = (mybounds.size.y + mybounds.extents.y / 2f) * labell.cachedTransform.localScale.y;
        return hight;
    }

    private void UpdateLabelPossition()
    {
        if (maxLineCount > 0)
        {
            Vector3 value = panelChat.transform.localPosition;
            value.y += 24;
            // Springs the panel toward the raised position with strength 3 instead of jumping
            // there.
            SpringPanel.Begin(panelChat.gameObject, value, 3);
            maxLineCount--;
        }
        else
        {
            // With all scroll steps done, the repeat stops and the next queued message takes over.
            CancelInvoke("UpdateLabelPossition");
            AddChatByTime();
        }
    }
}
public class FunctionListViewScript : SceneViewer
{
    void OnPressButton(int index)
    {
    }
}
/// <summary>
/// Polls every 3 seconds, starting 10 seconds after start, for the main view scene 50102. Once that
/// view exists it sets the view's clip range, stops polling and closes this scene. The viewer there
/// must be a MainViewScript.
/// </summary>
public class ClipPanelRangView : SceneViewer
{
    protected override void _OnStart()
    {
        base._OnStart();
        InvokeRepeating("SetPanelClipRang", 10f, 3f);
    }

    void SetPanelClipRang()
    {
        SceneViewer viewer = SceneManager.getSceneViewer(50102);

        if (viewer != null)
        {
            ((MainViewScript)viewer).setPanelClipRang();
            CancelInvoke("SetPanelClipRang");
            OnBack();
        }
    }
}
public class FunctionButtonViewScript : MonoBehaviour
{
    public UISprite spriteIcon;
    public Animation anim;

    public void PlayAddButtonAnimation()
    {
        anim.Play();
    }
}
/// <summary>
/// A popup of function buttons: group 5 plus the latest functions, sized to how many there are.
/// </summary>
public class FunctionListViewScript2 : SceneViewer
{
    public UIPanel panel;
    public UIGrid table;
    public UISlicedSprite spriteBackground;
    public GameObject prefabFunctionItem;
    /// <summary>
    /// Maps each function to its button until setFunctionId has given them their notify ids; after
    /// that it is cleared and dropped.
    /// </summary>
    private Dictionary<FunctionItem, GameObject> items = new Dictionary<FunctionItem, GameObject>();

    protected override void _OnStart()
    {
        base._OnStart();
        Init();
    }

    private void Init()
    {
        int totalLine = 0;

        List<FunctionItem> mainFunctions = FunctionManager.instance.getFunctions(5);

        // Without the user center, function 99901 is taken out; without an announcement, function
        // 90007 is. Only the first match of each is removed.
        if (!GameInfo.instance.UserCenter)
        {
            for (int i = 0, imax = mainFunctions.Count; i < imax; i++)
            {
                if (mainFunctions[i].Event == 99901)
                {
                    mainFunctions.RemoveAt(i);
                    break;
                }
            }
        }

        if (AnnouncementViewer2.mResponse == null)
        {
            for (int i = 0, imax = mainFunctions.Count; i < imax; i++)
            {
                if (mainFunctions[i].Event == 90007)
                {
                    mainFunctions.RemoveAt(i);
                    break;
                }
            }
        }

        createFunction(mainFunctions, items);
        totalLine += mainFunctions.Count;

        List<FunctionItem> lastFunctions = FunctionManager.instance.getLastFunctions();
        createFunction(lastFunctions, items);
        totalLine += lastFunctions.Count;

        // Up to 5 buttons fit in one row. Fewer than 5 shrink the row to 60 + 120 per button: 3
        // buttons give 420, so the clip x is -210, the table x is -330 and the background is 420
        // wide.
        if (totalLine <= 5)
        {
            if (totalLine < 5)
            {
                float totalWidth = 60 + 120 * totalLine;
                Vector4 vTemp = panel.clipRange;
                vTemp.x = -totalWidth / 2;
                vTemp.z = totalWidth;
                panel.clipRange = vTemp;

                Vector3 vTemp2 = table.transform.localPosition;
                vTemp2.x = -totalWidth + 90;
                vTemp2.y = -70;
                table.transform.localPosition = vTemp2;

                Vector3 vTemp3 = spriteBackground.transform.localScale;
                vTemp3.x = totalWidth;
                spriteBackground.transform.localScale = vTemp3;
            }
            table.Reposition();
        }
        else
        {
            // Rows rounded up: 7 buttons give 1 + 1 = 2, so the clip's y and height and the
            // background's height double.
            int scale = totalLine / 5 + (totalLine % 5 == 0 ? 0 : 1);

            Vector4 vTemp = panel.clipRange;
            vTemp.y *= scale;
            vTemp.w *= scale;
            panel.clipRange = vTemp;

            Vector3 vTemp2 = spriteBackground.transform.localScale;
            vTemp2.y *= scale;
            spriteBackground.transform.localScale = vTemp2;
            table.Reposition();
        }

        // The notify ids are set 0.2 seconds later, when the table is also disabled.
        Invoke("setFunctionId", 0.2f);
    }

    private void setFunctionId()
    {
        table.enabled = false;

        foreach (FunctionItem key in items.Keys)
        {
            GameObject inst = items[key];
            FunctionNotify notify = inst.GetComponent<FunctionNotify>();
            notify.FunctionId = key.Notify;
        }
        items.Clear();
        items = null;
    }

    /// <summary>
    /// A FunctionItem present in both lists would make Add throw for the duplicate key.
    /// </summary>
    private void createFunction(List<FunctionItem> fis, Dictionary<FunctionItem, GameObject> items)
    {
        foreach (FunctionItem fif in fis)
        {
            GameObject inst = Utils.getInst(table.gameObject, prefabFunctionItem);
            UIButtonEventScript button = inst.GetComponent<UIButtonEventScript>();
            button.receiver = gameObject;
            button.keyEvent = fif.Event;
            UISprite sprite = inst.GetComponentInChildren<UISprite>();
            sprite.spriteName = Convert.ToString(fif.Icon);

            items.Add(fif, inst);
        }
    }

    /// <summary>
    /// Closes the popup first, then runs the chosen function.
    /// </summary>
    private void OnFunction(int keyEvent)
    {
        OnBack();

        FunctionManager.instance.OnFunction(keyEvent);
    }
}
