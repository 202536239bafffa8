/*
 * Lists activity-type quests as selectable rows and shows the selected quest's title, description,
 * target text and reward button. On start it takes the list from TaskManager's cache or, when
 * nothing is cached, asks the server. Full lists come through UpdateItemList, and single inserts,
 * removals and updates come through UpdateItem; both ignore anything that is not an activity task.
 * activityList mirrors the rows under grid, is created by the first UpdateItemList call, and
 * UpdateItem relies on it existing. navipaneIndex is set to the activity tab while the screen is
 * open and reset to 0 when it is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.data.cache.task;
using com.think.messages;

public class WonderfulActivityViewScript : SceneViewer,IUpdater,ITaskUpdater {
	public UIGrid grid;
	public GameObject prfabs;
	public UILabel labelActivityTitle;
	public UILabel labelActivityInfo;
	public UILabel labelActivityReward;
	private List<WonderfulActivityItemScript> activityList;
	private WonderfulActivityItemScript currentActivity;
	public UIPanel panelCunrrentActivity;
	public UIButtonEventScript objReward;

	private Vector3 panelPoss;
	private Vector4 panelClip;
	
	
	/// <summary>
	/// Remembers the detail panel's starting position and clip so each selection restores the panel
	/// to that initial state.
	/// </summary>
	protected override void _OnAwake(){
		base._OnAwake();
		panelPoss= panelCunrrentActivity.transform.localPosition;
		panelClip=panelCunrrentActivity.clipRange;
	}
	protected override void _OnStart(){
		base._OnStart();
		TaskManager.instance.navipaneIndex=TaskManager.TASK_Activity;
		List<IUpdateItem> list=TaskManager.instance.findTaskListByType(TaskManager.TASK_Activity);
		if(list==null){
			RequestFactory.GetQuestRequest(0,TaskManager.TASK_Activity,0);
		}else{
			this.UpdateItemList(list);
		}
	}
	
	
	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		if(item==null){
			return ;
		}
		if (item.GetUpdateItemType() == UpdateItemType.Task) {
			QuestResponse response=((item as TaskItem) as com.think.data.cache.task.TaskItem).Response;
			if(response.QuestType==TaskManager.TASK_Activity){
				if(type==UpdateType.Insert){
					this.AddActivityByTask(response);
				}else if(type==UpdateType.Remove){
					// The details are cleared first so the panel does not keep showing a row that
					// is about to be destroyed.
					if(currentActivity!=null&&response.QuestID==currentActivity.Response.QuestID){
						this.OnSelectActive(null);
					}
					foreach(WonderfulActivityItemScript activity in activityList){
						if(activity.Response.QuestID==response.QuestID){
							DestroyImmediate(activity.gameObject);
							// The break is required because the list was just modified inside its
							// own foreach.
							activityList.Remove(activity);
							grid.Reposition();
							break;
						}
					}
				}else if(type==UpdateType.Update){
					foreach(WonderfulActivityItemScript activity in activityList){
						if(activity.Response.QuestID==response.QuestID){
							activity.Response=response;
							// The reward button is refreshed only when the updated quest is the
							// one on display.
							if(currentActivity!=null&&currentActivity.Response.QuestID==response.QuestID){
								currentActivity.Response=response;
								SetAcceptButtonByQuestState(response.QuestState);
							}
							break;
						}
					}
				}
			}
		}
	}
	
	public void UpdateItemList (System.Collections.Generic.List<IUpdateItem> items)
	{
		// A later call clears and rebuilds the rows instead of appending to them.
		if(activityList==null){
			activityList=new System.Collections.Generic.List<WonderfulActivityItemScript>();
		}else{
			Clear();
		}
		if(items!=null&&items.Count>0){
			foreach(IUpdateItem item in items){
				if(item.GetUpdateItemType()==UpdateItemType.Task){
					com.think.messages.QuestResponse qr=((item as TaskItem) as com.think.data.cache.task.TaskItem).Response;
					if(qr.QuestType==TaskManager.TASK_Activity){
						this.AddActivityByTask(qr);
					}
				}
			}
		}
		grid.Reposition();
	}

	public void OnSelectActive(WonderfulActivityItemScript wai){
		if(wai!=null){
			labelActivityTitle.text=wai.Response.QuestName;
			labelActivityInfo.text=wai.Response.QuestDesc;
			labelActivityReward.text=wai.Response.QuestTargetProgressDesc;
			panelCunrrentActivity.transform.localPosition=panelPoss;
			panelCunrrentActivity.clipRange=panelClip;
			
			NGUITools.AddWidgetCollider(labelActivityReward.gameObject);
			
			currentActivity=wai;
			
			SetAcceptButtonByQuestState(wai.Response.QuestState);
		}else{
			// A null selection blanks all three labels and hides the reward button.
			labelActivityTitle.text=string.Empty;
			labelActivityInfo.text=string.Empty;
			labelActivityReward.text=string.Empty;
			
			SetAcceptButtonByQuestState(0);
		}
	}

	private void OnAcceptReward(){
		if(currentActivity!=null){
			// Only state 2 sends the claim request, which is type 1 with the quest id.
			if(currentActivity.Response.QuestState==2){
				RequestFactory.GetQuestRequest(1,TaskManager.TASK_Activity,currentActivity.Response.QuestID);
			}
		}
	}
	
	private void SetAcceptButtonByQuestState(byte questState){
		// State 0 hides the button; any other state shows it, enabled only for state 2.
		if(questState==0){
			Utils.SetActive(objReward.gameObject,false);
		}else{
			Utils.SetActive(objReward.gameObject,true);
			objReward.setState(questState==2);
		}
	}
	
	private WonderfulActivityItemScript AddActivityByTask (com.think.messages.QuestResponse response)
	{
		WonderfulActivityItemScript wai= Utils.getInst (grid.gameObject, prfabs).GetComponent<WonderfulActivityItemScript> ();
		// The row is named by its position at insertion (0, 1, 2 and so on), and the first row
		// added is pre-checked.
		wai.gameObject.name=System.Convert.ToString(activityList.Count);
		wai.mView=this;
		wai.Response = response;
		wai.IsFirst=activityList.Count==0;
		activityList.Add (wai);
		return wai;
	}
	
	private void Clear ()
	{
		if (activityList != null) {
			foreach (WonderfulActivityItemScript wai in activityList) {
				DestroyImmediate(wai.gameObject);
			}
			activityList.Clear ();
			grid.Reposition ();
		}
	}

	protected override void _OnDestroy ()
	{
		TaskManager.instance.navipaneIndex=0;
		base._OnDestroy ();
	}
}
