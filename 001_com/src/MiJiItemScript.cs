/*
 * Shows the consumable items of one MiJiItem, the count owned of each and whether each is used or
 * exchanged, and handles a click on a slot. Setting MJItem reads the owned counts and the dungeon
 * progress and fills the labels while everything stays hidden. InitView then reveals the slots one
 * by one on a timer. A click on an owned item sends a package request for the general in
 * GeneralId. A click on an unowned item that passes the progress check opens a keyboard view for a
 * quantity. OnInputNum sends an exchange request for the quantity it is given and the instance id
 * saved in MiJi_InstanceID.
 */
using UnityEngine;
using com.think.data.rule;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache.player;

public class MiJiItemScript : MonoBehaviour
{
    public UISprite[] spriteItems;
    public UISprite[] spriteBackgrounds;
    public UILabel[] labelItems;
    public UILabel[] labelStates;
    private int[] itemNums;
    private string sUse = "使用";
    private string sBuy = "兑换";
    private string lock_icon = "lock";
    /// <summary>
    /// The &amp; and # in this template are the characters held in key1 and key2. OnSceleItem pairs
    /// them with the required dungeon name and the item name.
    /// </summary>
    private string tips = "您必须挑战完&才能兑换#";
    private string key1 = "&";
    private string key2 = "#";
    /// <summary>
    /// Index of the next slot InitView will reveal.
    /// </summary>
    private int count = 0;
    private int through_dungeon = 0;
    [HideInInspector]
    public int Specialty_type { set; get; }
    [HideInInspector]
    public MJViewScript MParnt { get; set; }

    [HideInInspector]
    public int GeneralId { get; set; }
    [HideInInspector]
    public int MiJi_InstanceID { get; set; }

    private MiJiItem mjItem;
    [HideInInspector]
    public MiJiItem MJItem
    {
        set
        {
            // through_dungeon is read once here and reused by InitView and UpdateItemNums.
            through_dungeon = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.through_dungeon));

            this.mjItem = value;
            // Every array indexed in this loop must hold at least ids.Length entries.
            int len = this.mjItem.ids.Length;
            itemNums = new int[len];
            for (int i = 0; i < len; i++)
            {
                Utils.SetActive(spriteItems[i].gameObject, false);
                Utils.SetActive(labelItems[i].gameObject, false);
                Utils.SetActive(labelStates[i].gameObject, false);
                Utils.SetActive(spriteBackgrounds[i].gameObject, false);
                itemNums[i] = PackageManager.instance.GetItemDetailNumItemId(this.mjItem.ids[i]);
                labelItems[i].text = "X" + itemNums[i];
                spriteItems[i].spriteName = this.mjItem.iconName[i];
                // A slot with owned items reads as use, and an empty one reads as exchange.
                labelStates[i].text = itemNums[i] > 0 ? sUse : sBuy;
            }

            Specialty_type = this.mjItem.miji_type - 1;

            count = 0;
            // count is reset before the first reveal, which runs after 0.5 seconds.
            Invoke("InitView", 0.5f);
        }
    }

    private void InitView()
    {
        // Reveals slot count and schedules itself again after 0.05 seconds until every spriteItems
        // slot is shown. The background shows while a slot is still locked, meaning progress is
        // not past its miji_use_lv and none are owned. Example: with progress 5 and level 5, an
        // empty slot shows the background and hides its labels. Progress 6, or one owned item,
        // shows the labels instead.
        if(count < spriteItems.Length)
        {
            bool bo = through_dungeon <= mjItem.miji_use_lv[count] && itemNums[count] == 0;

            Utils.SetActive(spriteItems[count].gameObject, true);

            Utils.SetActive(spriteBackgrounds[count].gameObject, bo);

            Utils.SetActive(labelStates[count].gameObject, through_dungeon > mjItem.miji_use_lv[count] || itemNums[count] > 0);
            Utils.SetActive(labelItems[count].gameObject, through_dungeon > mjItem.miji_use_lv[count] || itemNums[count] > 0);
            count++;
            Invoke("InitView", 0.05f);
        }
    }

    /// <summary>
    /// 更新消耗品
    /// </summary>
    public void UpdateItemNums()
    {
        // Refreshes counts and texts after the bag changes, reusing the progress read when MJItem
        // was set. Visibility is updated only when miji_use_lv exists.
        if (this.mjItem != null)
        {
            int len = this.mjItem.ids.Length;
            for (int i = 0; i < len; i++)
            {
                itemNums[i] = PackageManager.instance.GetItemDetailNumItemId(this.mjItem.ids[i]);
                labelItems[i].text = "X" + itemNums[i];
                labelStates[i].text = itemNums[i] > 0 ? sUse : sBuy;

                if (this.mjItem.miji_use_lv != null)
                {
                    bool bo = through_dungeon <= mjItem.miji_use_lv[i] && itemNums[i] == 0;

                    Utils.SetActive(spriteBackgrounds[i].gameObject, bo);
                    Utils.SetActive(labelItems[i].gameObject, through_dungeon > mjItem.miji_use_lv[i] || itemNums[i] > 0);
                    Utils.SetActive(labelStates[i].gameObject, through_dungeon > mjItem.miji_use_lv[i] || itemNums[i] > 0);
                }
            }
        }
    }

    public bool IsFindItemByItemId(int itemId)
    {
        foreach (int i in this.mjItem.ids)
        {
            if (i == itemId) return true;
        }

        return false;
    }

    /// <summary>
    /// 选择放入
    /// </summary>
    /// <param name="keyEvent"></param>
    private void OnSceleItem(int keyEvent)
    {
        if (this.mjItem != null)
        {
            // keyEvent is 1-based, so button 1 maps to slot 0.
            int index = keyEvent - 1;
            if (index < this.mjItem.ids.Length)
            {
                if (itemNums[index] > 0)
                {
                    BagResponse bag = PackageManager.instance.GetBagResponse(this.mjItem.ids[index]);
                    if (bag != null)
                    {                        
                        RequestFactory.GetPackageOperation(6, GeneralId, bag.InstanceID, bag.Index, -1);
                    }
                }
                else
                {
                    if (this.mjItem.miji_use_lv_name != null)
                    {
                        // Progress is read again here rather than taken from the field, so the
                        // check uses the current value.
                        int through_dungeon = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.through_dungeon));
                        if (through_dungeon <= this.mjItem.miji_use_lv[index])
                        {
                            // The locked tip names the dungeon to clear and the item, and the
                            // keyboard is not opened.
                            string str = Utils.replace(tips, new string[]{key1,key2}, new string[]{this.mjItem.miji_use_lv_name[index],this.mjItem.miji_name[index]});
                            SceneManager.Instance.AddTips(str);
                            return;
                        }
                    }


                    // The instance id is kept for OnInputNum, which needs it once a quantity is
                    // chosen.
                    MiJi_InstanceID = this.mjItem.miji_instanceID[index];
                    KeyboardViewScript tradeViewer = SceneManager.Instance.loadScene<KeyboardViewScript>(60207);
                    tradeViewer.objEventReceiver = this.gameObject;
                    tradeViewer.Consume = mjItem.miji_consume[index];
                    tradeViewer.Target_Name =  this.mjItem.miji_name[index];
                    tradeViewer.Resourse_Name = this.mjItem.miji_resourse;
                    tradeViewer.Transaction_Name = "兑换";
                    // The quantity is capped at 99.
                    tradeViewer.MaxBuyNum = 99;
                    tradeViewer.InitView();
                }
            }
        }
    }

    private void OnInputNum(int num)
    {
        // The count is cast to byte, and the cap of 99 set in OnSceleItem keeps it in range.
        RequestFactory.SendStoreRequest(2, MiJi_InstanceID, (byte)num);
    }
}
