/*
 * Shows the task count and the refresh cost for the task list. The text reads "times / max".
 * SetTime and SetMaxTime each store one side of the text and redraw it from both stored values.
 * OnPressUpdateTask forwards the press to receiver as "OnPressUpdateTaskLv".
 */
using com.think.messages;
using UnityEngine;

public class TaskInfoUpdateScript : MonoBehaviour
{
    public UILabel labelTaskNum;
    public UILabel labelUpdateGold;
    public GameObject receiver;

    private int time;
    private int maxTime;

    public QuestListResponse Response
    {
        // Stores only MaxTimes. Times is shown in the label but not kept in the time field.
        set
        {
            this.maxTime = value.MaxTimes;
            this.labelTaskNum.text = value.Times + " / " + value.MaxTimes;
        }
    }

    void OnPressUpdateTask()
    {
        this.receiver.SendMessage("OnPressUpdateTaskLv", SendMessageOptions.DontRequireReceiver);
    }

    public void SetGold(int gold)
    {
        // The gold amount is wrapped in parentheses with a suffix, for example "(20元宝)" for 20.
        this.labelUpdateGold.text = "(" + gold + "元宝)";
    }

    public void SetTime(int times)
    {
        this.time = times;
        this.labelTaskNum.text = this.time + " / " +this.maxTime;
    }

    public void SetMaxTime(int times)
    {
        this.maxTime = times;
        this.labelTaskNum.text = this.time + " / " + this.maxTime;
    }
}
