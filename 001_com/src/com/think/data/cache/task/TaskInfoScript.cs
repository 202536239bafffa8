/*
 * Shows one quest notification. The task manager pushes quest updates through UpdateItem, which
 * sets Response and redraws the name, state, icon and accept button. Pressing the task opens scene
 * 60019 with the quest type stored as that scene's navigation index. Pressing accept sends a quest
 * request and passes the quest id to the guide manager.
 */
namespace com.think.data.cache.task
{
    using UnityEngine;
    using System.Collections.Generic;
    using messages;
    using prefab;

    public class TaskInfoScript : ComponentViewer, IUpdater, ITaskUpdater
    {
        /// <summary>
        /// Write-only. Each assignment redraws the view immediately through Init.
        /// </summary>
        public QuestNotifyResponse Response 
        { 
            set
            {
                this.resp = value;

                this.Init();
            }
        }

        public UILabel labelTaskName;
        public UILabel labelTaskState;
        public UISprite spriteIcon;

        public GameObject acceptTaskButton;

        QuestNotifyResponse resp;

        public FunctionNotify[] notifies;

        void OnEnable()
        {
            TaskManager.instance.regist(this);
        }

        void OnDisable()
        {
            TaskManager.instance.unregist(this);
        }

        private void Init()
        {
            labelTaskName.text = resp.QuestName;

                // For a finishable quest the state label is hidden and the accept button shown;
                // any other state does the reverse.
                labelTaskState.text = resp.QuestState == (byte)QuestState.COULD_FINISHED ? "可交付" : "未完成";
            Utils.SetActive(labelTaskState.gameObject, resp.QuestState != (byte)QuestState.COULD_FINISHED);
            Utils.SetActive(acceptTaskButton, resp.QuestState == (byte)QuestState.COULD_FINISHED);

			// An icon id of 0 hides the icon. Any other id becomes the sprite name as text.
			if(resp.QuestIcon != 0)
			{
				Utils.SetActive(spriteIcon.gameObject, true);
				spriteIcon.spriteName = System.Convert.ToString(resp.QuestIcon);

			}
			else
			{
				Utils.SetActive(spriteIcon.gameObject, false);
			}

			// Only the finishable state updates the second notify slot; other states leave it as
			// it was.
			if(resp.QuestState == (byte)QuestState.COULD_FINISHED)
			{
				notifies[1].SetState((byte)AcceptFunctionState.AVAILABLE, 0, true);
			}

        }

        /// <summary>
        /// Assigns function ids to the two notify slots. Init uses slot 1, so the array needs at
        /// least two entries.
        /// </summary>
        protected override void InitSceneId()
        {
            base.InitSceneId();
            notifies[0].FunctionId = 50102006; 
            notifies[1].FunctionId = 50102007; 
        }

        private void OnPressTask()
        {
            if (resp != null)
            {
                // Inserts or overwrites the navigation index for scene 60019 so that scene can
                // read this quest's type when it loads.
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

        private void OnPressAcceptTask()
        {
            RequestFactory.GetQuestRequest(1,resp.QuestType, resp.QuestID);

            manager.guide.GuideManager.instance.setTask(resp.QuestID, (byte)3);

        }

        public void UpdateItem(IUpdateItem item, UpdateType type)
        {
            // Accepts only quest-type updates that carry a quest notify item; anything else is
            // ignored.
            if (item != null && type == UpdateType.QUEST && 
                item.GetUpdateItemType() == UpdateItemType.QuestNotify)
            {
                TaskNotifyItem notifyItem = item as TaskNotifyItem;

                this.Response = notifyItem.NotifyResponse;
            }

        }

        public void UpdateItemList(List<IUpdateItem> items)
        {

        }
    }

}
