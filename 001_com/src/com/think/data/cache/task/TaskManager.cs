/*
 * Caches the player's quests as TaskItem entries and pushes them to registered updaters. A full
 * quest list arrives through Response, which copies the daily counters into a shared TaskInfoItem
 * and merges the quests through InitQuestList; AddQuest, UpdateQuest, UpdateQuestInfo and
 * RemoveQuest apply later changes. After a change the list is sorted by state, highest first, then
 * by quest id, and updaters receive only the quests whose QuestType equals navipaneIndex, the
 * selected tab. Quest ids and states are also passed to GuideManager.setTask.
 */
using UnityEngine;
using System.Collections.Generic;
using Think;
using com.think.messages;
using com.think.manager.dialog;
using com.think.manager.guide;

namespace com.think.data.cache.task
{
public class TaskItem : IUpdateItem, System.IComparable
{
    public TaskItem ()
    {
    }

    public QuestResponse Response {
        set;
        get;
    }

    public UpdateItemType GetUpdateItemType ()
    {
        return UpdateItemType.TaskType;
    }

    /// <summary>
    /// Equal quest ids compare as 0; otherwise a higher QuestState sorts first.
    /// </summary>
    public int CompareTo (object obj)
    {
        TaskItem task_item = (TaskItem)obj;
        if (this.Response.QuestID == task_item.Response.QuestID) {
            return 0;
        } else if (this.Response.QuestState > task_item.Response.QuestState) {
            return -1;
        } else if (this.Response.QuestState < task_item.Response.QuestState) {
            return 1;
        }
        return -2;
    }
}

public class TaskInfoItem : IUpdateItem, System.IComparable
{
    /// <summary>
    /// Daily counters, copied from a list response of the daily type; times and neendGold are also
    /// refreshed from progress responses.
    /// </summary>
    public int times;
    public int maxTimes;
    public int neendGold;
    public int refeshGold;

    public TaskInfoItem ()
    {
    }

    public UpdateItemType GetUpdateItemType ()
    {
        return UpdateItemType.TaskInfoType;
    }

    /// <summary>
    /// All info items compare as equal.
    /// </summary>
    public int CompareTo (object obj)
    {
        return 0;
    }
}

public class TaskNotifyItem : IUpdateItem, System.IComparable
{
    public TaskNotifyItem ()
    {
    }

    public QuestNotifyResponse NotifyResponse {
        set;
        get;
    }

    public UpdateItemType GetUpdateItemType ()
    {
        return UpdateItemType.TaskNotifyType;
    }

    public int CompareTo (object obj)
    {
        return 0;
    }
}

public class TaskManager: IManager
{
    private TaskManager ()
    {
    }

    public static readonly byte TASK_Main = 0;
    public static readonly byte TASK_Secondary = 1;
    public static readonly byte TASK_Daily = 2;
    public static readonly byte TASK_Country = 3;
    public static readonly byte TASK_VIP = 7;
    public static readonly byte TASK_Activity = 8;

    public static readonly TaskManager instance = new TaskManager ();

    /// <summary>
    /// Selected tab; findTaskListByType compares it with each quest's QuestType to choose which
    /// quests updaters see.
    /// </summary>
    public int navipaneIndex = 0;

    private TaskInfoItem taskInfo;
    private TaskNotifyItem taskNotifyItem;
    private QuestListResponse resp;
    /// <summary>
    /// Set by CallUpdateAll to true when the selected tab has no quests; OnSwitch returns it.
    /// </summary>
    private bool sendFlag = true;

    public QuestListResponse Response {
        // The info item is created on first use and its counters are copied only for daily lists,
        // yet it is pushed to updaters for every list type, after the quests are merged.
        set {
            resp = value;
            if (taskInfo == null) {
                taskInfo = new TaskInfoItem ();
            }
            if (resp.Type == TASK_Daily) {
                taskInfo.times = resp.Times;
                taskInfo.maxTimes = resp.MaxTimes;
                taskInfo.neendGold = resp.NeendGold;
                taskInfo.refeshGold = resp.RefeshGold;
            }
            InitQuestList (resp.QuestResponseList);
            CallUpdate (taskInfo,UpdateType.Create);
        }
        get {
            return resp;
        }
    }

    public QuestNotifyResponse NotifyResponse {
        set {
            if (taskNotifyItem == null) {
                taskNotifyItem = new TaskNotifyItem ();
            }
            taskNotifyItem.NotifyResponse = value;
            CallUpdate (taskNotifyItem,UpdateType.Create);
        }
    }
    /// <summary>
    /// Replaces the response of the quest with the same id or adds a new item, then re-sorts;
    /// unlike UpdateQuest it does not push the list to updaters.
    /// </summary>
    public void AddQuest (QuestResponse response)
    {
        IUpdateItem originalItem = GetTaskItemById (response.QuestID);
        if (originalItem != null) {
            TaskItem orignalTask = (TaskItem)originalItem;
            orignalTask.Response = response;
        } else {
            TaskItem task = new TaskItem ();
            task.Response = response;

            Add (task);
        }
        items.Sort (new System.Comparison<IUpdateItem>(SortByName));
    }

    public void RemoveQuest (QuestResponse response)
    {
        TaskItem task = new TaskItem ();
        task.Response = response;
        Remove (task);
    }

    public void UpdateQuest (QuestResponse response)
    {
        IUpdateItem originalItem = GetTaskItemById (response.QuestID);
        if (originalItem != null) {
            TaskItem orignalTask = (TaskItem)originalItem;
            orignalTask.Response = response;
        } else {
            TaskItem task = new TaskItem ();
            task.Response = response;

            Add (task);
        }
        items.Sort (new System.Comparison<IUpdateItem>(SortByName));
        CallUpdateAll ();
    }

    /// <summary>
    /// A quest id not in the cache is ignored. Type 0 updates state and progress text in place,
    /// re-sorts, pushes the list and tells the guide; type 1 removes the quest and pushes the info
    /// item when one exists.
    /// </summary>
    public void UpdateQuestInfo (QuestProgressResponse response)
    {
        IUpdateItem originalItem = GetTaskItemById (response.QuestID);
        if (response != null && originalItem != null) {
            TaskItem orignalTask = (TaskItem)originalItem;
            if (response.Type == 0) {
                QuestResponse t = orignalTask.Response;
                t.QuestState = response.QuestState;
                t.QuestTargetProgressDesc = response.QuestTargetProgressDesc;
                items.Sort (new System.Comparison<IUpdateItem>(SortByName));
                CallUpdateAll ();
                GuideManager.instance.setTask (response.QuestID, response.QuestState);
            } else if (response.Type == 1) {
                //进行任务列表移除
                Remove (orignalTask);
                //更新日常任务信息
                if (taskInfo != null) {
                    taskInfo.times = resp.Times;
                    taskInfo.neendGold = resp.NeendGold;
                    CallUpdate (taskInfo,UpdateType.Create);
                }
            }
            // For quest type 3 the counters come from this progress response, and the info item is
            // created if missing.
            if (response.QuestType == 3) {
                if (taskInfo == null) {
                    taskInfo = new TaskInfoItem ();
                }
                taskInfo.times = response.Times;
                taskInfo.neendGold = response.NeendGold;
                CallUpdate (taskInfo,UpdateType.Create);
            }
        }
    }

    /// <summary>
    /// With no cached items the list is rebuilt from questList; otherwise quests are matched by
    /// QuestID and replaced or appended, and cached quests absent from questList stay. Either way
    /// every quest goes to the guide, then the list is sorted and pushed.
    /// </summary>
    public void InitQuestList (List<QuestResponse> questList)
    {
        if (items.Count == 0) {//空的情况
            List<IUpdateItem> newItems = new List<IUpdateItem> ();
            foreach (QuestResponse response in questList) {

                TaskItem task = new TaskItem ();
                task.Response = response;
                newItems.Add (task);
                GuideManager.instance.setTask (response.QuestID, response.QuestState);
            }
            items = newItems;
        } else {//增加的情况
            foreach (QuestResponse response in questList) {
                bool isExist = false;
                foreach (TaskItem t in items) {
                    if (response.QuestID == t.Response.QuestID) {
                        t.Response = response;
                        isExist = true;
                        break;
                    }
                }
                //没有找到的就新加入一个Task
                if (!isExist) {
                    TaskItem orignalTask = new TaskItem ();
                    orignalTask.Response = response;
                    items.Add (orignalTask);
                }
                GuideManager.instance.setTask (response.QuestID, response.QuestState);
            }
        }
        //最后排序
        items.Sort (new System.Comparison<IUpdateItem>(SortByName));
        CallUpdateAll ();
    }

    public QuestResponse GetTaskById (int questId)
    {
        foreach (IUpdateItem item in items) {
            if (item.GetUpdateItemType () == UpdateItemType.TaskType) {
                TaskItem orignalTask = (TaskItem)item;
                if (orignalTask.Response.QuestID == questId) {
                    return orignalTask.Response;
                }
            }
        }
        return null;
    }

    public IUpdateItem GetTaskItemById (int questId)
    {
        foreach (IUpdateItem item in items) {
            if (item.GetUpdateItemType () == UpdateItemType.TaskType) {
                TaskItem orignalTask = (TaskItem)item;
                if (orignalTask.Response.QuestID == questId) {
                    return orignalTask;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null, not an empty list, when no quest has this type; CallUpdateAll passes that null
    /// on to updaters.
    /// </summary>
    public List<IUpdateItem> findTaskListByType (int type)
    {
        List<IUpdateItem> taskItems = new List<IUpdateItem> ();
        foreach (IUpdateItem task in items) {
            TaskItem orignalTask = (TaskItem)task;
            if (orignalTask.Response.QuestType == type) {
                taskItems.Add (orignalTask);
            }
        }
        if (taskItems.Count > 0) {
            taskItems.Sort (new System.Comparison<IUpdateItem>(SortByName));
            return taskItems;
        } else {
            return null;
        }
    }

    /// <summary>
    /// Orders by QuestState descending, then QuestID ascending: (state 2, id 5), (state 1, id 1),
    /// (state 2, id 3) sort to id 3, id 5, id 1.
    /// </summary>
    public static int SortByName (IUpdateItem _a, IUpdateItem _b)
    {
        TaskItem a = (TaskItem)_a;
        TaskItem b = (TaskItem)_b;
        if (a.Response.QuestState > b.Response.QuestState) {
            return -1;
        } else if (a.Response.QuestState == b.Response.QuestState && a.Response.QuestID < b.Response.QuestID) {
            return -1;
        } else if (a.Response.QuestState == b.Response.QuestState && a.Response.QuestID == b.Response.QuestID) {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Changing tab re-pushes the filtered quest list and the info item; the result is true when
    /// the new tab has no quests.
    /// </summary>
    public bool OnSwitch (int index)
    {
        navipaneIndex = index;
        CallUpdateAll ();
        CallUpdate (taskInfo,UpdateType.Create);
        return sendFlag;
    }

    protected override void CallUpdateAll ()
    {
        List<IUpdateItem> tasks = findTaskListByType (TaskManager.instance.navipaneIndex);
        foreach (IUpdater listener in listeners) {
            listener.UpdateItemList (tasks);
        }
        sendFlag = tasks == null;
    }

    /// <summary>
    /// A listener added twice is kept once; a new listener at once receives the current tab's list,
    /// the info item and the notify item.
    /// </summary>
    public override void regist (IUpdater listner)
    {
        if (listeners.Contains (listner) == false) {
            listeners.Add (listner);
            listner.UpdateItemList (findTaskListByType (TaskManager.instance.navipaneIndex));
            CallUpdate (taskInfo,UpdateType.Create);
            CallUpdate (taskNotifyItem,UpdateType.Create);
        }
    }
}
}
