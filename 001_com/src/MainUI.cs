/*
 * Drives the main HUD. While the component is enabled it subscribes to the task, activity,
 * player-property, chat, cooldown, per-second and last-function managers, and it releases them
 * while disabled; their callbacks become label text, slider values and notify highlights. Function
 * buttons are filled from FunctionManager lists once the scene id is set, and the right-hand group
 * is filtered by the current scene and the collect cooldown. Chat messages are shown one at a time
 * from two parallel queues, advanced by timed Invoke calls or by a scroll tween's finish callback.
 * A status label rotates through game year, population, area and the clock on the second-update
 * tick.
 */
using UnityEngine;
using System;
using com.think.data.cache;
using com.think.data.cache.cd;
using com.think.messages;
using System.Collections.Generic;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.data.cache.task;
using com.think.data.function;
using com.think.data.switchScene;
using com.think.manager.guide;
using com.think.manager.activite_Server;


public class MainUI : ComponentViewer, IUpdater,IActiviteUpdater, IChatUpdater, PlayerPropertyUpdater,ITaskUpdater,ILastFunctionUpdater,ISecondUpdate
{
	public UILabel labelTaskState;
	public UILabel labelTaskName;

	public UISprite spriteTaskIcon;
	public FunctionNotify taskNotify;

	//专门让任务的按钮位置在 “ 战报 ” 按钮之下。
	public iTweenGroup itgTask;
	
	#region 任务
	/// <summary>
	/// Last main-task notice passed to updateTask; OnTask reads it and does nothing while it is
	/// still null.
	/// </summary>
	private QuestNotifyResponse taskResponse;
	#endregion
	#region 玩家信息
	public UILabel labelPlayerName;
	public UILabel labelPlayerLevel;
	public UILabel labelVipLevel;
	public UILabel labelPlayerFightPower;
	public UILabel labelPlayerState;
	public UILabel labelMoney;
	public UILabel labelGold;
	
	public UISprite spritePlayerIcon;
	
	public UISlider sliderExp;
	
	/// <summary>
	/// exp and expMax are cached because the two properties arrive separately; whichever arrives
	/// second computes the slider ratio, and only while the other value is non-zero.
	/// </summary>
	double exp = 0;
	double expMax = 0;
	
	#region 轮训世界状态
	/// <summary>
	/// Number of OnUpdate ticks a status entry stays before the rotation moves on; setPlayerState
	/// resets the counter to zero.
	/// </summary>
	private int updateDateTime = 20;
	/// <summary>
	/// Slots 0, 1 and 2 hold the game year, population and area text; rotation index 3 shows the
	/// clock instead of a slot.
	/// </summary>
	private string[] playerStates = new string[3];
	private int lastUpdateDateTime=0;
	/// <summary>
	/// Rotation position, cycling 0, 1, 2, 3 and back to 0.
	/// </summary>
	private int lastUpdateIndex = 0;
	#endregion
	
	#region 玩家详细信息
	public GameObject parentPlayerDetail;
	public UILabel labelGZ;
	public UILabel labelJW;
	public UILabel labelJY;
	public UILabel labelGJ;
	public UILabel labelLV;
	public UILabel labelYuShi;
	public UILabel labelTongQian;
	public UILabel labelJunLing;
	public UILabel labelJunGong;
	public UILabel labelZW;
    public TweenScale tweenScale;
	#endregion
	
	#endregion
	#region 聊天
	public UISprite spriteChatTip;
	
	/// <summary>
	/// chatLists and chatTypeList form one queue split in two: they are always added to and removed
	/// from together, so index 0 of each describes the same pending message.
	/// </summary>
	private List<string> chatLists = new List<string>(5);
	
	//当前聊天类型
	private List<byte> chatTypeList = new List<byte>(5);
	
	public UILabel labelChat;
	
	/// <summary>
	/// Type of the message on screen; 0 means there is none, and OnChat then opens the chat scene
	/// without preselecting a tab.
	/// </summary>
	private byte currentChatType;

	private bool startChatTip;
	#endregion
	
	
	#region 功能按钮初始化
	//左边按钮组
	public UIButtonEventScript[] leftButtons;
	
	//右边按钮组
	public UIButtonEventScript[] rightButtons;
	
	//上面按钮组
	public UIButtonEventScript[] topButtons;
	
	//下面按钮组
	public UIButtonEventScript[] bottomButtons;
	#endregion
	#region 神资源常显按钮
	
	/// <summary>
	/// Instantiated at most once, under top button 1, by resetAwardButton; awards holds that
	/// instance.
	/// </summary>
	public GameObject prefabAwards;
	
	private AwardsViewScript awards;
	
	#endregion
	
	/// <summary>
	/// Set in Awake to the most recently awakened instance.
	/// </summary>
	public static MainUI award;
	
	#region 活动通知按钮
	public ActiviteItemScript aItem; //活动入口
	#endregion

    #region 吧列表
    static Dictionary<string, int> ba;
    #endregion

    /// <summary>
    /// Assigned by SetButton when the collect function is placed on a button; OnFunction hides its
    /// object when collect is clicked.
    /// </summary>
    public FunctionNotify notifyCollection { get; set; }
	public FunctionNotify notifyWonderfulActivity { get; set; }//精彩活动
	/// <summary>
	/// InitButton runs after the base call and reads sceneId to filter the right-hand buttons.
	/// </summary>
	protected override void InitSceneId ()
	{
		base.InitSceneId ();
		InitButton ();
	}

    private void Awake()
    {
        award = this;
    }
		
	void OnDestroy(){
		chatLists.Clear();chatLists=null;
		chatTypeList.Clear();chatTypeList=null;		
	}
	
	/// <summary>
	/// Each subscription here has a matching release in OnDisable, so adding a property or manager
	/// means editing both methods.
	/// </summary>
	void OnEnable ()
	{
		TaskManager.instance.regist (this);

		ActiviteManager.instance.regist(this, true);

		#region 玩家信息
		PlayerManager.instance.Regist (Property.userName, this, true);
		PlayerManager.instance.Regist (Property.icon, this, true);
		PlayerManager.instance.Regist (Property.playerLevel, this, true);
		PlayerManager.instance.Regist (Property.officer_name, this, true);
		PlayerManager.instance.Regist (Property.gold, this, true);
		PlayerManager.instance.Regist (Property.money, this, true);
		PlayerManager.instance.Regist (Property.vipLvl, this, true);
		PlayerManager.instance.Regist (Property.exp, this, true);
		PlayerManager.instance.Regist (Property.expNextLevel, this, true);
		PlayerManager.instance.Regist (Property.fight_capacity, this, true);
		PlayerManager.instance.Regist (Property.game_year, this, true);
		PlayerManager.instance.Regist (Property.population, this, true);
		PlayerManager.instance.Regist (Property.area, this, true);
		PlayerManager.instance.Regist (Property.recruit_money, this, true);
		PlayerManager.instance.Regist (Property.exploit, this, true);
		PlayerManager.instance.Regist (Property.token, this, true);
		PlayerManager.instance.Regist (Property.clan, this, true);
		PlayerManager.instance.Regist (Property.clan_office, this, true);
		SceneManager.Instance.SecondUpdater.Regist (this);
		#endregion
		
		((IManager)CDTimeManager.instance).regist(this);

		ChatManager.instance.regist (this, true);

		// Resets the task navigation tab to the activity type on each enable.
		TaskManager.instance.navipaneIndex = TaskManager.TASK_Activity;

		// FunctionManager holds a single last-function listener; OnDisable sets it back to null.
		FunctionManager.instance.LastFunctionUpdater = this;
	}

	void OnDisable ()
	{
		TaskManager.instance.unregist (this);

		#region 玩家信息
		PlayerManager.instance.Unregist (Property.userName, this);
		PlayerManager.instance.Unregist (Property.icon, this);
		PlayerManager.instance.Unregist (Property.playerLevel, this);
		PlayerManager.instance.Unregist (Property.officer_name, this);
		PlayerManager.instance.Unregist (Property.gold, this);
		PlayerManager.instance.Unregist (Property.money, this);
		PlayerManager.instance.Unregist (Property.vipLvl, this);
		PlayerManager.instance.Unregist (Property.exp, this);
		PlayerManager.instance.Unregist (Property.expNextLevel, this);
		PlayerManager.instance.Unregist (Property.fight_capacity, this);
		PlayerManager.instance.Unregist (Property.game_year, this);
		PlayerManager.instance.Unregist (Property.population, this);
		PlayerManager.instance.Unregist (Property.area, this);
		PlayerManager.instance.Unregist (Property.recruit_money,this);
		PlayerManager.instance.Unregist (Property.exploit,this);
		PlayerManager.instance.Unregist (Property.token,this);
		PlayerManager.instance.Unregist (Property.clan,this);
		PlayerManager.instance.Unregist (Property.clan_office,this);
		SceneManager.Instance.SecondUpdater.Unregist (this);
		#endregion

		ChatManager.instance.unregist (this);

		//精彩活动
		ActiviteManager.instance.unregist(this);

		((IManager)CDTimeManager.instance).unregist(this);
	
		FunctionManager.instance.LastFunctionUpdater = null;
	}

	//ITaskUpdater implement
	public void UpdateItem (com.think.data.cache.IUpdateItem item, UpdateType type)
	{
		// Handles three item kinds: QUEST items of activity type drive the wonderful-activity
		// highlight, MAINTASK items refresh the task panel on UPDATE only, and CD_TIME items can
		// trigger a collect request.
		if(item != null)
		{
			if (item.GetUpdateItemType() == UpdateItemType.QUEST)
			{
				TaskItem task = item as TaskItem;
				//精彩活动 !如果新活动自动开启，需要去掉此判断
				if (task.Response.QuestType == TaskManager.TASK_Activity && notifyWonderfulActivity != null)
                {
                    // On ADD or UPDATE, one quest in state 2 turns the highlight on and nothing
                    // turns it off. Only DELETE rescans the whole activity list, so the highlight
                    // closes only once no quest in state 2 remains.
                    bool hasNotify = false;
                    if (type == UpdateType.UPDATE || type == UpdateType.ADD)
					{
                        if (task.Response.QuestState == 2)
                        {
                            //精彩活动
                            notifyWonderfulActivity.SetState(FunctionNotify.NOTIFY_RECEIVING, 0, true);
                        }
                    }
					else if (type == UpdateType.DELETE)
					{
						hasNotify = true;
					}

					if (hasNotify)
                    {
                        bool hasNotifyType = false;
                        // Stops at the first quest in state 2; a null list counts as none and
                        // closes the highlight.
                        List<IUpdateItem> updates = TaskManager.instance.findTaskListByType(TaskManager.TASK_Activity);
                        if (updates != null)
                        {
                            foreach (IUpdateItem ut in updates)
                            {
                                TaskItem tasks = ut as TaskItem;
                                //精彩活动
                                if (tasks.Response.QuestState == 2)
                                {
                                    hasNotifyType = true;
                                    break;
                                }
                            }
                        }
                        if (hasNotifyType)
                        {
                            notifyWonderfulActivity.SetState(FunctionNotify.NOTIFY_RECEIVING, 0, true);
                        }
                        else
                        {
                            notifyWonderfulActivity.CloseHightLight();
                        }
                    }
				}
			}
			else if (type == UpdateType.UPDATE && item.GetUpdateItemType() == UpdateItemType.MAINTASK)
			{
				// Only UPDATE reaches here; other update types for MAINTASK items are ignored.
				TaskNotifyItem task = item as TaskNotifyItem;
				updateTask(task.NotifyResponse);
			}
            else if (item.GetUpdateItemType() == UpdateItemType.CD_TIME)
            {
                CDTimeResponse response = (item as CDTimeItem).Response;
                // Fires only when the type 0xff cooldown reaches zero while sceneId is 50110;
                // arguments 3 and 0 are passed through unchanged.
                if(response.Type == 0xff && sceneId == 50110 && response.CdTime == 0)
                {
                    RequestFactory.sendWorldCollectRequest(3, 0);
                }
            }
		}
	}

	/// <summary>
	/// Batch form of the quest check: it stops at the first activity quest in state 2 and lights
	/// the notify. It never closes the highlight, and it breaks even when notifyWonderfulActivity
	/// is null.
	/// </summary>
	public void UpdateItemList (List<IUpdateItem> items)
	{
		if(items!=null)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType() == UpdateItemType.QUEST)
				{
					TaskItem task = item as TaskItem;
					//精彩活动 !如果新活动自动开启，需要去掉此判断
					if (task.Response.QuestType == TaskManager.TASK_Activity && task.Response.QuestState == 2)
					{
						//精彩活动
						if (notifyWonderfulActivity)
                        {
                            notifyWonderfulActivity.SetState(FunctionNotify.NOTIFY_RECEIVING, 0, true);
                        }
						break;
					}
				}
			}
		}
	}

	//PlayerPropertyUpdater implement
	public void UpdatePlayerProperty (Property p, object value)
	{
		// Each property writes its main label and, for some properties, a mirror in the detail
		// panel. playerLevel fills three labels, and money is formatted by Utils.dataConversion
		// before being copied to labelTongQian.
		switch(p){
			case Property.userName:
				labelPlayerName.text = Convert.ToString(value);
				break;
			case Property.playerLevel:
				labelPlayerLevel.text = Convert.ToString(value);
				labelLV.text = labelPlayerLevel.text;  
				labelJW.text = Convert.ToString(value);  
				break;
			case Property.money:
				labelMoney.text = Utils.dataConversion(Convert.ToInt64(value));
				labelTongQian.text =labelMoney.text;
				break;
			case Property.gold:
				labelGold.text = Convert.ToString(value);
				break;
			case Property.vipLvl:
				labelVipLevel.text = Convert.ToString(value);
				break;
			case Property.exp:
				exp = Convert.ToDouble(value);
				if (expMax != 0) {
					// Example: exp 150 with expMax 600 gives a slider value of 0.25 and the text
					// "150/600".
					sliderExp.sliderValue = (float)(exp / expMax);
					labelJY.text = exp + "/" + expMax;
				}
				break;
			case Property.expNextLevel:
				expMax = (float)Convert.ToDouble(value);
				if (exp != 0) {
					sliderExp.sliderValue = (float)(exp / expMax);
					labelJY.text = exp + "/" + expMax;
				}
				break;
			case Property.icon:
				spritePlayerIcon.spriteName = Convert.ToString(value);
				break;
			case Property.fight_capacity:
				labelPlayerFightPower.text = Convert.ToString(value);
				break;
			case Property.game_year:
				// Showing the new value immediately also resets the tick counter but leaves
				// lastUpdateIndex alone, so the rotation later resumes from its previous position.
				playerStates[0] = Convert.ToString(value);
				setPlayerState(0);
				break;
			case Property.population:
				playerStates[1] = Convert.ToString(value);
				setPlayerState(1);
				break;
			case Property.area:
				playerStates[2] = Convert.ToString(value);
				setPlayerState(2);
				break;
			case Property.officer_name:
				labelGZ.text = Convert.ToString(value);
				break;
			case Property.exploit:
				labelJunGong.text = Convert.ToString(value);
				break;
			case Property.token:
				labelJunLing.text = Convert.ToString(value);
				break;
			case Property.recruit_money:
				labelYuShi.text = Convert.ToString(value);
				break;
			case Property.clan:
				labelGJ.text=Convert.ToString(value);
				// Clan codes "0" to "3" are replaced with display names; any other value stays as
				// its number text.
				switch(labelGJ.text)
				{
				case "0":
					labelGJ.text="无";
					break;
				case "1":
					labelGJ.text="魏国";
					break;
				case "2":
					labelGJ.text="蜀国";
					break;
				case "3":
					labelGJ.text="吴国";
					break;
				}
			break;
			case Property.clan_office:
				labelZW.text= Convert.ToString(value);
			break;
		}
	}
	//SecondUpdate implement
	public void OnUpdate(){
		if (lastUpdateDateTime++ >= updateDateTime) {
			lastUpdateIndex++;
			if(lastUpdateIndex > 3){
				lastUpdateIndex = 0;
			}
			setPlayerState(lastUpdateIndex);
		}
		
		if(lastUpdateIndex == 3){
			labelPlayerState.text = Utils.getCurrentTimeHHMMSS();
		}
	}
	
	/// <summary>
	/// Indexes 0 to 2 show cached text and index 3 shows the current time; every call restarts the
	/// rotation timer.
	/// </summary>
	private void setPlayerState(int index){
		if(index <3){
			labelPlayerState.text = playerStates[index];
		}else{
			labelPlayerState.text = Utils.getCurrentTimeHHMMSS();
		}
		lastUpdateDateTime = 0;
	}
	
	//task
	private void updateTask (QuestNotifyResponse resp)
	{
		// State 2 is the state labelled for submission: it gets green text, a pulsing scale tween
		// and a lit notify. Every other state gets the red label, loses the tween and has its
		// highlight closed.
		taskResponse = resp;
		labelTaskName.text = taskResponse.QuestName;
		
		#region taskState
		if (taskResponse.QuestState == 2) {
			labelTaskState.text = "[22ff00]" + "提交任务" + "[-]";
			//增加闪动效果
			TweenScale ts = labelTaskState.gameObject.GetComponent<TweenScale>();
			// The old tween is destroyed immediately, before a new one is added, so repeated
			// updates never leave two TweenScale components on the label.
			if(ts != null){
				GameObject.DestroyImmediate(ts);
			}
			// Pulses the scale between 26 and 28 with a 0.4 second half-cycle, forever, until a
			// later non-submittable update removes it.
			ts = labelTaskState.gameObject.AddComponent<TweenScale>();
			ts.duration = 0.4f;
			ts.style = UITweener.Style.PingPong;
			ts.from = new Vector3(26,26,1);
			ts.to = new Vector3(28,28,1);
		} else {
			labelTaskState.text = "[ff4200]" + "未完成" + "[-]";
			//去掉闪动效果
			TweenScale ts = labelTaskState.gameObject.GetComponent<TweenScale>();
			if(ts != null){
				GameObject.DestroyImmediate(ts);
			}
		}
		#endregion
		// Icon 0 hides the sprite; any other value is used as the sprite name through its number
		// text.
		if(taskResponse.QuestIcon != 0)
		{
			Utils.SetActive (spriteTaskIcon.gameObject, true);
			spriteTaskIcon.spriteName = Convert.ToString (taskResponse.QuestIcon);
		}
		else
		{
			Utils.SetActive (spriteTaskIcon.gameObject, false);
		}

		if (taskResponse.QuestState == 2) {
			taskNotify.SetState (FunctionNotify.NOTIFY_RECEIVING, 0, true);
		} else {
			taskNotify.CloseHightLight ();
		}
	}

	/// <summary>
	/// A submittable quest is submitted at once: a request with 1, its type and its id, the guide
	/// manager told with 3, and the itgTask tween started. Otherwise the quest type is stored as
	/// the tab index for scene 60019, both in GameCache and in TaskManager, before that scene
	/// loads, so it opens on the quest's tab.
	/// </summary>
	private void OnTask ()
	{
		if(taskResponse != null)
		{
			if (taskResponse.QuestState == 2)
            {
                RequestFactory.GetQuestRequest(1, taskResponse.QuestType, taskResponse.QuestID);
                GuideManager.instance.setTask(taskResponse.QuestID, 3);
                itgTask.OnStart();
            }
            else
			{
				if(!GameCache.SceneNavipaneIndexs.ContainsKey (60019))
				{
					GameCache.SceneNavipaneIndexs.Add(60019,taskResponse.QuestType);
				}
				else
				{
					GameCache.SceneNavipaneIndexs[60019] = taskResponse.QuestType;
				}
				TaskManager.instance.navipaneIndex = taskResponse.QuestType;
				SceneManager.Instance.loadScene (60019);
			}
		}
	}
	
	private void openDetail(GameObject o){
        // Clears the finish callback so the opening tween does not run EndCloseDetail; the panel
        // is activated before the tween plays.
        tweenScale.callWhenFinished = null;
		Utils.SetActive(parentPlayerDetail,true);
        tweenScale.Play(true);
	}
	private void closeDetail(GameObject o){
        // The panel is deactivated only when the reverse tween finishes, by name through
        // callWhenFinished, so the closing animation stays visible.
        tweenScale.callWhenFinished = "EndCloseDetail";
        tweenScale.Play(false);
	}
    private void EndCloseDetail()
    {
        Utils.SetActive(parentPlayerDetail, false);
    }
	
	//聊天
	void InitChat(){
		labelChat.text = string.Empty;
	}
	
	public byte getChatType(){
		return (byte)0x7F;
	}
	
	public void UpdateChat (ChatResponse response)
	{
		{
			// An empty label means nothing is on screen, so the message shows at once; otherwise
			// it waits in the queues with its type.
			if(string.IsNullOrEmpty(labelChat.text)){
				AddChat(response.Content);
				currentChatType = response.ChatType;
			}else{
				chatLists.Add(response.Content);
				chatTypeList.Add(response.ChatType);
			}
		}
	}
	
	void StopChatTip(){
		// Hides the chat tip sprite; OnFunction calls this when the chat scroll view function is
		// triggered.
		Utils.SetActive(spriteChatTip.gameObject,false);
		startChatTip = false;
	}
	
	void AddChatByTime(){
		// Clearing first matters: if the queue is empty, the label stays empty and the next
		// UpdateChat shows its message directly, which restarts the display chain.
		labelChat.text = string.Empty;
		if(chatLists.Count > 0){
			AddChat(chatLists[0]);
			chatLists.RemoveAt(0);
			
			currentChatType = chatTypeList[0];
			chatTypeList.RemoveAt(0);
		}
	}
	
	void AddChat(string msg){
		labelChat.text = msg;
		// Tall messages scroll upward after a 2 second delay and call EndChatPosition when done;
		// short ones stay 2.5 seconds. Example: relativeSize.y 4 moves from z -0.5 to y 120 over
		// 4.8 seconds.
		if(labelChat.relativeSize.y >= 3){
			// A fresh TweenPosition is added for each tall message; EndChatPosition destroys it so
			// none accumulate.
			TweenPosition tp = labelChat.gameObject.AddComponent<TweenPosition>();
			Vector3 v = Vector3.zero;
			v.z = -0.5f;
			tp.from = v;
			v.z = -0.5f;
			v.y= labelChat.relativeSize.y*30;
			tp.to = v;
			
			tp.delay = 2;
			
			tp.duration=labelChat.relativeSize.y*1.2f;
			tp.eventReceiver = gameObject;
			tp.callWhenFinished="EndChatPosition";
		}else{
			//延迟2.5秒显示下一条聊天
			Invoke("AddChatByTime", 2.5f);
		}
	}
	
	void EndChatPosition(){
		labelChat.text = string.Empty;
		TweenPosition tp = labelChat.gameObject.GetComponent<TweenPosition>();
		if(tp != null){
			GameObject.DestroyImmediate(tp);
		}
		// Puts the label back at the tween's start position, so the next tall message scrolls from
		// the same place.
		Vector3 v = Vector3.zero;
		v.z = -0.5f;
		labelChat.transform.localPosition = v;
		
		currentChatType = 0;
		//延迟0.2秒显示下一条聊天
		Invoke("AddChatByTime", 0.2f);
	}
	
	//单击聊天
	void OnChat(){
		// Preselects the tab of scene 60055 for the message on screen: type 1 selects pane 0, type
		// 8 pane 1, type 2 pane 2, and types 6 or 7 pane 3; any other type leaves the selection as
		// it was. The type is then reset to 0, so a second click only opens the scene.
		SceneItem si = SceneSwitchManager.instance.GetSceneItem(60055);
		if(si !=null && currentChatType != 0)
		{

			switch(currentChatType)
			{
				case 1:
					//系统
					int kk = 0;
					// NaviPaneItems needs more entries than the chosen index, and it needs at
					// least four for types 6 and 7.
					si.NaviPaneItems[kk].Selection = true;  
					for(int i=0,count=si.NaviPaneItems.Count;i<count;i++)
					{
						if(i!=kk)
							si.NaviPaneItems[i].Selection = false;  
					}
					break;
				case 8:
					//系统公告
					int kk8 = 1;
					si.NaviPaneItems[kk8].Selection = true;  
					for(int i=0,count=si.NaviPaneItems.Count;i<count;i++)
					{
						if(i!=kk8)
							si.NaviPaneItems[i].Selection = false;  
					}
					break;
				case 2:
					//世界
					int kk2 = 2;
					si.NaviPaneItems[kk2].Selection = true;  
					for(int i=0,count=si.NaviPaneItems.Count;i<count;i++)
					{
						if(i!=kk2)
							si.NaviPaneItems[i].Selection = false;  
					}
					break;
				case 6:
				case 7:
					//帮派
					int kk4 = 3;
					si.NaviPaneItems[kk4].Selection = true;  
					for(int i=0,count=si.NaviPaneItems.Count;i<count;i++)
					{
						if(i!=kk4)
							si.NaviPaneItems[i].Selection = false;  
					}
					break;
			}

			currentChatType = 0;
		}
		SceneManager.Instance.loadScene (60055);
	}
	#region 上面按钮 
	public void UpdateLastFunction (FunctionItem item)
	{
		// The last-function slot is topButtons[4], so the array needs at least five entries.
		if (item != null) SetButton (topButtons[4], item);
	}
	#endregion
	#region 功能按钮初始化
	/// <summary>
	/// Each group is filled in list order until its buttons run out, and extra functions are
	/// dropped. Only the right-hand group hides its unused buttons.
	/// </summary>
	void InitButton(){
		List<FunctionItem> li;
		//左边按钮
		li = FunctionManager.instance.getFunctions(FunctionManager.TYPE_LEFT);
		int index=0;
		foreach(FunctionItem fi in li){
			if(index < leftButtons.Length){
				SetButton(leftButtons[index++], fi);
			}else{
				break;
			}
		}

		//上面按钮
		index=0;
		li.Clear();
		li = FunctionManager.instance.getFunctions(FunctionManager.TYPE_TOP);
		foreach(FunctionItem fi in li){
			if(index < topButtons.Length){
				SetButton(topButtons[index++], fi);
			}else{
				break;
			}
		}
		
		//下面按钮
		index=0;
		li.Clear();
		li = FunctionManager.instance.getFunctions(FunctionManager.TYPE_BOTTOM);
		foreach(FunctionItem fi in li){
			if(index < bottomButtons.Length){
				SetButton(bottomButtons[index++], fi);
			}else{
				break;
			}
		}
		
		// The index is reset here and used only by the fill loop below, after the filtering.
		index=0;
		li.Clear();
		li = FunctionManager.instance.getFunctions(FunctionManager.TYPE_RIGHT);
		foreach(FunctionItem fi in li){
			if(fi.SceneId == sceneId)
			{
				// Each removal is followed by break, since changing a List during foreach makes
				// the enumerator throw on its next step; at most one match is removed per pass.
				li.Remove(fi);
				break;
			}
		}

		if(sceneId == 50114)
		{
			foreach(FunctionItem fi in li){
				if(fi.SceneId == 60070)
				{
					li.Remove(fi);
					break;
				}
			}
		}

        //世界首页不需要采集
        if(sceneId == 50110)
        {
            // Type 255 is the same cooldown as 0xff in UpdateItem and SetButton; a missing record
            // counts as ready.
            var response = CDTimeManager.instance.GetCDTimeResponseByType(255);

            bool hasCollect = response == null || response.CdTime == 0;

            if (!hasCollect || PlayerManager.instance.ConquerCurrentMapId <= WorldManager.FIRST_START_MAP)//第一次采集前、第一次占领前不显示Btn
            {
                foreach (FunctionItem fi in li)
                {
                    if (fi.Event == FunctionManager.CUSTOMIZE_FUNC_COLLECT)
                    {
                        li.Remove(fi);
                        break;
                    }
                }
            }
            else if (ParentViewer != null)
            {
                // When the collect button stays, the parent viewer is told the state;
                // DontRequireReceiver means no error if it has no UpdateCollectState.
                ParentViewer.SendMessage("UpdateCollectState", hasCollect, SendMessageOptions.DontRequireReceiver);
            }
        }

		// Buttons beyond the filtered count are hidden, and active ones have their highlight
		// closed first. Example: 3 functions and 5 buttons hide buttons 3 and 4.
		if(li.Count < rightButtons.Length) {
			for(int i=li.Count,count=rightButtons.Length;i<count;i++) {
				if(Utils.IsActive(rightButtons[i].gameObject)) {
					FunctionNotify notify = rightButtons[i].GetComponent<FunctionNotify>();
					if(notify != null)
						notify.CloseHightLight();
				}
				Utils.SetActive(rightButtons[i].gameObject, false);
			}
		}
		
		foreach(FunctionItem fi in li){
			if(index < rightButtons.Length){
				SetButton(rightButtons[index++], fi);
			}else{
				break;
			}
		}

		// Runs last because it can overwrite topButtons[1], which the top-group loop may already
		// have filled.
		resetAwardButton();
	}
	
	void OnChangeNotifyState(FunctionNotify notify)
	{
		// Plays the add-button animation when the notify sits on a button that has a
		// FunctionButtonViewScript.
		FunctionButtonViewScript fbvs = notify.GetComponent<FunctionButtonViewScript>();
		if(fbvs != null)
			fbvs.PlayAddButtonAnimation();
	}
	
	void SetButton(UIButtonEventScript button, FunctionItem fi){
		// Binds the button to this object and the function's event key, shows it, and uses the
		// icon number's text as the sprite name. The button needs a FunctionNotify component,
		// which is used without a null check.
		button.receiver = gameObject;
		button.keyEvent = fi.Event;
		Utils.SetActive(button.gameObject, true);
		button.spriteBackground.spriteName = Convert.ToString(fi.Icon);
		FunctionNotify notify = button.GetComponent<FunctionNotify>();
		// The highlight is closed only when the button changes function, so a button re-bound to
		// the same function keeps its current highlight.
		if (notify.functionId != fi.Notify) {
			notify.CloseHightLight();
		}
		notify.FunctionId = fi.Notify;
        if(fi.Event == FunctionManager.CUSTOMIZE_FUNC_COLLECT)
        {
            //采集 
            CDTimeResponse response = CDTimeManager.instance.GetCDTimeResponseByType(0xff);
            // A ready or missing collect cooldown shows the receiving highlight; a running one
            // shows none.
            if (response == null || response.CdTime == 0)
            {
                notify.SetState(FunctionNotify.NOTIFY_RECEIVING, 0, true);
            }
            else
            {
                notify.SetState(FunctionNotify.NOTIFY_NOTHING, 0, true);
            }
            notifyCollection = notify;
        }else if(fi.Event == FunctionManager.CUSTOMIZE_FUNC_RECHARGE){
			int questId=Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vip_quest_id));
			int vipLevel=Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
			// The condition amounts to vipLevel 0 or questId non-zero; in all other cases the
			// existing highlight is left untouched.
			if(vipLevel==0||(vipLevel!=0&&questId!=0))
			{
				notify.hightLightType=FunctionNotify.NOTIFY_RECEIVING;
				notify.createHightLight();
			}
		}
		else  if(fi.Event == FunctionManager.CUSTOMIZE_FUNC_ACTIVITE)
		{
            //精彩活动
            notifyWonderfulActivity = notify;
		}
	}
	
	/// <summary>
	/// The award entry always uses topButtons[1] and the first TYPE_AWARD function, so that list
	/// needs at least one item whenever GameCache.awards is non-empty.
	/// </summary>
	public void resetAwardButton(){
		int topIndex = 1;
		if(GameCache.awards != null && GameCache.awards.Count>0){
			//神资源常驻按钮
			List<FunctionItem> li;
			li = FunctionManager.instance.getFunctions(FunctionManager.TYPE_AWARD);
			FunctionItem fi = li[0];
			Utils.SetActive(topButtons[topIndex].gameObject, true);
			SetButton(topButtons[topIndex], fi);
			
			// Unity's overloaded equality makes a destroyed instance compare equal to null, so
			// after the else branch has run a later call builds a fresh prefab instance.
			if(awards == null){
				GameObject go = Utils.getInst(topButtons[topIndex].gameObject, prefabAwards);
				awards = go.GetComponent<AwardsViewScript>();
				awards.mParnt = gameObject;
			}
		}else{
			Utils.SetActive(topButtons[topIndex].gameObject, false);
			if(awards != null){
				Utils.SetActive(awards.gameObject,false);
				GameObject.Destroy(awards.gameObject);
				// Highlight id 10086 is shared with AddAwardLight and CloseAwardLight.
				SceneManager.Instance.closeHightLight(10086);
			}
		}
	}
	
	//给神资源常驻添加高亮
	public void AddAwardLight(){
		if(awards != null){
			// The highlight is attached to the award instance's parent, which is the top button it
			// was created under.
			SceneManager.Instance.createHighLight((int)10086,awards.gameObject.transform.parent,FunctionNotify.NOTIFY_FINISH,FunctionNotify.HIGHLIGHT_BACKGROUND);
		}
	}
	//关闭常驻按钮的高亮
	public void CloseAwardLight(){
		SceneManager.Instance.closeHightLight(10086);
	}
	
	//功能按钮回调
	void OnFunction(int keyEvent){
		// The manager handles the function first; the local effects afterwards only hide the
		// collect notify or stop the chat tip.
		FunctionManager.instance.OnFunction(keyEvent);
		if(keyEvent == FunctionManager.CUSTOMIZE_FUNC_COLLECT){
			//点击采集直接关闭高亮
			if(notifyCollection){
				Utils.SetActive(notifyCollection.gameObject,false);
			}
		}else if(keyEvent==FunctionManager.FUNC_CHAT_OPENSCROLLVIEW){
			StopChatTip();
		}
	}
	//充值按钮
	void OnRecharge(){
		// Same path as a recharge button click through OnFunction, but without the local
		// follow-up.
		FunctionManager.instance.OnFunction(FunctionManager.CUSTOMIZE_FUNC_RECHARGE);
	}
	//活动入口
	public byte GetActiviteLevel(){
		//优先级
		return (byte)0;
	}

	public void UpdateActiviteUpdate (SkipHintItem item, ActiviteType activiteType)
	{
		// aItem shows one activity at a time. Add takes over the slot when it is empty, when the
		// new level is higher, or when the id matches, which refreshes it; other entries are
		// ignored. Del reacts only when it removes the activity on screen.
		if (activiteType == ActiviteType.Add)
		{
			//新加入
			if(aItem.Response == null)
			{
				Utils.SetActive(aItem.gameObject, true);
				aItem.Response = item.Response;
			}else if(item.Response.Level > aItem.Response.Level ||
			         item.Response.Id == aItem.Response.Id){
				//活动优先级
				Utils.SetActive(aItem.gameObject, true);
				aItem.Response = item.Response;
			}
		} else if (activiteType == ActiviteType.Del)
		{
			//活动消失,去掉现在的活动按钮
			if(aItem.Response != null && aItem.Response.Id == item.Response.Id){
				OnDelActivite();
			}
		}
	}
	//PS:外部不要随便调用此函数
	internal void OnDelActivite(){
		//从管理器移除此活动
		if(aItem.Response != null)
			ActiviteManager.instance.RemoveSkipHintItem(aItem.Response.Id);
		// Clearing Response lets the next Add take the slot unconditionally.
		Utils.SetActive(aItem.gameObject, false);
		aItem.Response = null;
	}
	#endregion
}
