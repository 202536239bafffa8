/*
 * Shows the quest list for the selected tab and keeps it in step with TaskManager. On start it
 * selects the tab from TaskManager.navipaneIndex and requests the list if none is cached.
 * UpdateItemList rebuilds every row. UpdateItem inserts, updates or deletes a single row matched
 * by QuestID, or refreshes the info bar. The info bar is shown only on tab 2. Closing the view
 * resets navipaneIndex to 0.
 */
using com.think.data.cache;
using com.think.data.cache.task;
using com.think.messages;
using System.Collections.Generic;
using UnityEngine;

public class TaskViewScript : SceneViewer, IUpdater, ITaskUpdater
{
    public TaskInfoUpdateScript taskInfo;
    public GameObject gameObjectTaskPrefabs;
    public UIGrid grid;
    public UIDraggablePanel dragPanel;

    /// <summary>
    /// Holds one entry per row created from the prefab. Clear and Delete keep it in step with the
    /// grid's children.
    /// </summary>
    private List<TaskListItemViewScript> taskList = new List<TaskListItemViewScript>();


    protected override void _OnStart()
    {
        base._OnStart();
        int type = TaskManager.instance.navipaneIndex;
        FrameWorkViewScript frameworkViewScript = this.GetComponentView<FrameWorkViewScript>();
        frameworkViewScript.SetNavipaneIndex(type);
        Utils.SetActive(this.taskInfo.gameObject, TaskManager.instance.navipaneIndex == 2);
        // A request is sent only when no list for the current tab is cached. Otherwise the rows
        // are expected to come through the IUpdater calls.
        if (TaskManager.instance.findTaskListByType(TaskManager.instance.navipaneIndex) == null)
        {
            RequestFactory.GetQuestRequest(0, (byte)TaskManager.instance.navipaneIndex, 0);
        }
    }
    protected override void _OnDestroy()
    {
        // The reset means the next opening starts on tab 0.
        TaskManager.instance.navipaneIndex = 0;
        base._OnDestroy();
    }

    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item == null)
        {
            return;
        }
        if (item.GetUpdateItemType() == UpdateItemType.TASK)
        {
            TaskItem ti = item as TaskItem;
            QuestResponse qr = ti.Response;
            // Quest updates for other tabs are ignored, so the rows always belong to the tab on
            // display.
            if (qr.QuestType == TaskManager.instance.navipaneIndex)
            {
                if (type == UpdateType.Insert)
                {
                    GameObject go = Utils.getInst(this.grid.gameObject, this.gameObjectTaskPrefabs, this.grid.gameObject.transform);
                    TaskListItemViewScript tlivs = go.GetComponentInChildren<TaskListItemViewScript>();
                    tlivs.Response = qr;
                    tlivs.parentViewer = this;
                    this.taskList.Add(tlivs);
                    this.grid.Reposition();
                }
                else
                {
                    // Update and Delete find the row by QuestID. If no row matches, nothing
                    // happens.
                    foreach (TaskListItemViewScript tlivs2 in this.taskList)
                    {
                        if (tlivs2.Response.QuestID == qr.QuestID)
                        {
                            if (type == UpdateType.Update)
                            {
                                tlivs2.Response = qr;
                            }
                            else if (type == UpdateType.Delete)
                            {
                                DestroyImmediate(tlivs2.gameObject);
                                this.taskList.Remove(tlivs2);
                                this.grid.Reposition();
                            }
                            // The loop stops once the match is handled. After a Delete the list
                            // has changed, and continuing the foreach would throw.
                            break;
                        }
                    }
                }
            }
        }
        else if (item.GetUpdateItemType() == UpdateItemType.INFO)
        {
            TaskInfoItem tii = item as TaskInfoItem;
            // The info bar gets times, then the maximum, then the refresh gold. Each setter
            // redraws the label from the stored values.
            this.taskInfo.SetTime(tii.times);
            this.taskInfo.SetMaxTime(tii.maxTimes);
            this.taskInfo.SetGold(tii.refeshGold);
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {
        // Old rows are removed first, so a rebuild never doubles them. A null list leaves the grid
        // empty.
        this.Clear();
        if (items != null)
        {
            foreach (IUpdateItem item in items)
            {
                if (item.GetUpdateItemType() == UpdateItemType.TASK)
                {
                    GameObject go = Utils.getInst(this.grid.gameObject, this.gameObjectTaskPrefabs, this.grid.gameObject.transform);
                    TaskListItemViewScript tlivs = go.GetComponentInChildren<TaskListItemViewScript>();
                    tlivs.Response = (item as TaskItem).Response;
                    tlivs.parentViewer = this;
                    this.taskList.Add(tlivs);
                }
            }
            // The grid is laid out once after all rows are added, and the scroll panel returns to
            // its start.
            this.grid.Reposition();
            this.dragPanel.ResetPosition();
        }
    }

    void OnPressUpdateTaskLv()
    {
        RequestFactory.GetQuestRequest(2, 2, 0);
    }

    private void Clear()
    {
        if (this.taskList != null && this.taskList.Count > 0)
        {
            foreach (TaskListItemViewScript item in this.taskList)
            {
                // Destroy takes effect only at the end of the frame, so each row is deactivated
                // first to drop it from view and from the Reposition that follows.
                Utils.SetActive(item.gameObject, false);
                Destroy(item.gameObject);
            }
            this.grid.Reposition();
            this.taskList.Clear();
        }
    }

    protected override void OnSwitch(int index)
    {
        // The tab is reloaded only when it changes and TaskManager.OnSwitch accepts it. The info
        // bar's visibility follows the index either way.
        if (TaskManager.instance.navipaneIndex != index && TaskManager.instance.OnSwitch(index))
        {
            this.Clear();
            RequestFactory.GetQuestRequest(0, (byte)index, 0);
        }
        Utils.SetActive(this.taskInfo.gameObject, index == 2);
    }

    private List<IUpdateItem> HasTask(byte type)
    {
        List<IUpdateItem> list = TaskManager.instance.findTaskListByType(type);
        return list;
    }
}
