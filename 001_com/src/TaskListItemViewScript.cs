/*
 * Displays one quest row. Setting Response stores the quest and rebuilds the row. The row shows
 * the operation label and button states, the title coloured by trait, the description, and a
 * reward line made from every positive reward field. An item reward, when present, also shows its
 * name, colour and icon. The buttons send quest requests through RequestFactory, open the task
 * guide, or open an item detail view.
 */
using System.Text;
using UnityEngine;

public class TaskListItemViewScript : MonoBehaviour
{

    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel labelAwardItemName;
    public UILabel labelAward;
    public UILabel labelAward2;
    public GameObject btnUp;
    public GameObject btnDown;
    public UILabel labelTaskOperation;
    public GameObject T1;
    public GameObject T2;
    public UISprite itemIcon;

    public TaskViewScript parentViewer;
    private com.think.messages.QuestResponse response;

    public com.think.messages.QuestResponse Response
    {
        get
        {
            return this.response;
        }
        set
        {
            this.response = value;
            this.Init();
        }
    }

    private void Init()
    {
        // QuestState 2 selects the hand-in text, and any other state selects the find-target text.
        // The same value picks the action in OnPressTaskOperation.
        this.labelTaskOperation.text = this.response.QuestState == 2 ? "交付任务" : "寻找目标";
        Utils.SetActive(this.btnDown, false);
        // QuestTarget is split on '#'. The first segment decides, for non-daily states, whether
        // btnUp is shown: any value except "0" shows it.
        string[] arr = response.QuestTarget.Split('#');
        Utils.SetActive(this.btnUp, this.response.QuestState == com.think.data.cache.task.TaskManager.TASK_Daily
            || (this.response.QuestState != com.think.data.cache.task.TaskManager.TASK_Daily && arr[0] != "0"));

        // A trait outside 1..5 is replaced with 1. The value is written back into the response
        // object, so later readers see the changed value.
        if (this.response.QuestTrait < 1 ||
            this.response.QuestTrait > 5)
        {
            this.response.QuestTrait = 1;
        }
        this.labelTitle.text = this.response.QuestName;
        this.labelTitle.color = Color_.GetTraitColor(this.response.QuestTrait);
        this.labelDesc.text = this.response.QuestDesc + this.response.QuestTargetProgressDesc;

        // Each positive reward adds a label, a value and two spaces, with zero or negative rewards
        // skipped. For example, Exploit 20 and Money 500 give "军功+20  铜钱+500  ".
        StringBuilder sb = new StringBuilder();
        if (this.response.Exploit > 0)
        {
            sb.Append("军功+").Append(this.response.Exploit).Append("  ");
        }
        if (this.response.Money > 0)
        {
            sb.Append("铜钱+").Append(this.response.Money).Append("  ");
        }
        if (this.response.Prestige > 0)
        {
            sb.Append("玉石+").Append(this.response.Prestige).Append("  ");
        }
        if (this.response.Exp > 0)
        {
            sb.Append("君主经验+").Append(this.response.Exp).Append("  ");
        }
        if (this.response.General_exp > 0)
        {
            sb.Append("武将经验+").Append(this.response.General_exp).Append("  ");
        }
        if (this.response.Gold > 0)
        {
            sb.Append("元宝+").Append(this.response.Gold).Append("  ");
        }
        if (this.response.Token > 0)
        {
            sb.Append("军令+").Append(this.response.Token).Append("  ");
        }
        // T1 holds the layout with an item reward and T2 the layout without one. Only one is
        // active, depending on ItemID.
        Utils.SetActive(this.T1, this.response.ItemID != 0);
        Utils.SetActive(this.T2, this.response.ItemID == 0);
        // Item details are filled only when the item detail data is present. Otherwise the reward
        // text goes to labelAward2.
        if (this.response.ItemID != 0 && this.response.ItemDetailResponse != null)
        {
            this.labelAwardItemName.text = this.response.ItemDetailResponse.GoodsName;
            this.labelAwardItemName.color = Color_.GetTraitColor(this.response.ItemDetailResponse.Trait);
            this.labelAward.text = sb.ToString();
            this.itemIcon.spriteName = "" + this.response.ItemDetailResponse.IconID;
        }
        else
        {
            this.labelAward2.text = sb.ToString();
        }
    }

    void OnPressTaskRapidCompletion()
    {
        RequestFactory.GetQuestRequest(3, this.response.QuestType, this.response.QuestID);
    }

    void OnPressTaskOperation()
    {
        // In state 2 a request is sent with the quest type and id. In any other state the task
        // guide for QuestTarget opens and the parent task view closes.
        if (this.response.QuestState == 2)
        {
            RequestFactory.GetQuestRequest(1, this.response.QuestType, this.response.QuestID);
        }
        else
        {
            SceneManager.Instance.GetTaskGuide(this.response.QuestTarget);
            this.parentViewer.OnBack();
        }

    }

    void OnPressDetail()
    {
        ItemDetailViewScript itd = SceneManager.Instance.loadScene<ItemDetailViewScript>(60008);
        if (itd)
        {
            // The item type is set before ItemDetail, and the detail view is filled only if it
            // loaded.
            itd.ItemType = 255;
            itd.ItemDetail = this.response.ItemDetailResponse;
        }
    }
}
