/*
 * Runs the expedition setup screen. Setting Response fills the labels from whichever fields the
 * ExpeditionMenuResponse carries and adds a FriendItem row under the grid for each listed friend.
 * Friend lists pushed through UpdateFriendList are sorted by level and replace only the rows from
 * the previous push. Players select rows up to max, and OnStartFight sends the selected user ids
 * once at least min are chosen. When there are fewer than min rows, the recruit panel, showing its
 * gold cost, is shown instead of select-all.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.friend;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.messages;
using UnityEngine;

public class WorldMenuViewer : SceneViewer, IFriendUpdater
{
    /// <summary>
    /// labels is read by index: 0 user name, 1 intro, 2 selected count, 3 reward, 4 people range, 5
    /// fight count, 6 name, 7 recruit cost. It needs at least eight entries.
    /// </summary>
    public UILabel[] labels;

    public UIGrid grid;

    public GameObject parentRecurit;

    public GameObject parentSelectAll;

    public FrameWorkViewScript framework;

    public BoxCollider mBtnGoToFight;

    private ExpeditionMenuResponse response;

    /// <summary>
    /// max and min are set only when the response carries min_people; otherwise both stay 0, and a
    /// max of 0 refuses every selection.
    /// </summary>
    private int max;

    private int min;

    /// <summary>
    /// Holds every row in the order it was created, from both the response and pushes. It is
    /// created on the first row.
    /// </summary>
    private List<FriendItem> friends;

    /// <summary>
    /// Selected rows, in the order they were chosen. It stays null until the first selection.
    /// </summary>
    private List<FriendItem> selections;

    /// <summary>
    /// Rows built by the latest push, kept so the next push can remove them.
    /// </summary>
    private List<FriendItem> pushedFriends;

    protected override void _OnStart()
    {
        base._OnStart();
        framework.ParentViewer = this;

        this.labels[0].text = Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));

        this.labels[2].text = "0队";
        // Paired with unregist in _OnDestroy.
        FriendManager.instance.regist(this, true);
    }

    protected override void _OnDestroy()
    {
        FriendManager.instance.unregist(this);
        base._OnDestroy();
    }

    public ExpeditionMenuResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            // Each assignment runs Init again, which appends new rows and keeps the ones already
            // in friends.
            Init();
        }
    }

    private void Init()
    {
        // Fields whose flag is not set leave their labels unchanged.
        if (response.__isset.intro)
        {
            labels[1].text = response.Intro;
        }
        if (response.__isset.min_people)
        {
            min = response.Min_people;
            max = response.Max_people;
            labels[4].text = response.Min_people + "-" + response.Max_people;
        }
        if (response.__isset.fight_count)
        {
            labels[5].text = response.Fight_count + "/" + response.Max_fight_count;
        }
        if (response.__isset.name)
        {
            labels[6].text = response.Name;
        }
        if (response.__isset.resource)
        {
            // A positive Type indexes Param.SOURCE_NAME starting from 1 and drops its last
            // character; for example, type 2 reads SOURCE_NAME[1]. Any other Type shows the
            // resource text, adding an "x" count when Num > 1.
            if (response.Resource.Type > 0)
            {
                string i = Param.SOURCE_NAME[response.Resource.Type - 1];
                i = i.Substring(0, i.Length - 1);
                labels[3].text = Utils.dataConversion(response.Resource.Num) + i;
            }
            else
            {

                if (response.Resource.Num > 1)
                {
                    labels[3].text = response.Resource.Resource + " x" + response.Resource.Num;
                }
                else
                {
                    labels[3].text = response.Resource.Resource;
                }
            }
        }
        if (response.__isset.friendList)
        {
            foreach (FriendResponse friend in response.FriendList)
            {
                instFriendItem(friend);
            }

            grid.Reposition();
        }
        // This check counts every row in the friends field, not just the rows from one push.
        if (friends != null && friends.Count >= min)
        {
            Utils.SetActive(parentRecurit, false);
            Utils.SetActive(parentSelectAll, true);
        }
        else
        {
            Utils.SetActive(parentRecurit, true);
            labels[7].text = "" + response.Invite_gold + "元宝";
            Utils.SetActive(parentSelectAll, false);
        }
    }

    /// <summary>
    /// The items the previous push built are removed (and unselected) before the incoming list is
    /// added; the rows the response added (hired helpers) stay. The parameter hides the friends field, so the count
    /// check below uses the incoming list. The null check covers a list that arrives before
    /// Response is set.
    /// </summary>
    private void InitFriendList(List<FriendResponse> friends)
    {
        if (pushedFriends != null)
        {
            foreach (FriendItem old in pushedFriends)
            {
                this.friends.Remove(old);
                // Removing a selected row also updates the count shown in labels[2].
                if (selections != null && selections.Remove(old))
                {
                    labels[2].text = selections.Count + "队";
                }
                // Unity's bool conversion skips rows whose object is already destroyed.
                if (old)
                {
                    // Detaching first keeps the row out of grid.Reposition, because Destroy only
                    // takes effect at the end of the frame.
                    old.transform.parent = null;
                    UnityEngine.Object.Destroy(old.gameObject);
                }
            }
        }
        pushedFriends = new List<FriendItem>();
        foreach (FriendResponse friend in friends)
        {
            instFriendItem(friend);
            // instFriendItem appends to friends, so the last element is the row just built.
            pushedFriends.Add(this.friends[this.friends.Count - 1]);
        }

        grid.Reposition();
        if (response != null)
        {
            if (friends != null && friends.Count >= min)
            {
                Utils.SetActive(parentRecurit, false);
                Utils.SetActive(parentSelectAll, true);
            }
            else
            {
                Utils.SetActive(parentRecurit, true);
                labels[7].text ="" + response.Invite_gold + "元宝";
                Utils.SetActive(parentSelectAll, false);
            }
        }
            
    }

    private void instFriendItem(FriendResponse friend) {
        GameObject instObject = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(8108));
        FriendItem item = instObject.GetComponent<FriendItem>();
        // The row keeps this viewer as MParnt.
        item.MParnt = gameObject;
        if (item)
        {
            item.Response = friend;
        }
        if (friends == null)
        {
            friends = new List<FriendItem>();
        }
        friends.Add(item);
    }

    private void OnSelectionFriend(FriendItem item)
    {
        // Opens a player view for the user on this row.
        PlayerViewer viewer = SceneManager.Instance.loadScene<PlayerViewer>(60085);
        viewer.UserID = item.Response.User_id;
    }

    private void SelectionFriend(FriendItem item)
    {
        if (selections == null)
        {
            selections = new List<FriendItem>();
        }
        // A row that is already selected is left as it is. Once max rows are selected, further
        // rows are shown unselected and a tip is displayed.
        if (!selections.Contains(item))
        {
            if (selections.Count < max)
            {
                item.selection(true);
                selections.Add(item);
                labels[2].text = selections.Count + "队";
            }
            else
            {
                item.selection(false);
                SceneManager.Instance.AddTips("出征人数已超过上限");
            }
        }
    }

    private void UnSelectionFriend(FriendItem item)
    {
        if (selections != null && selections.Contains(item))
        {
            item.selection(false);
            selections.Remove(item);
            labels[2].text = selections.Count + "队";
        }
    }

    private void OnRecurit()
    {

        RequestFactory.SendExpeditionRequest(1,response.Id, null);
    }

    private void OnSelectAll(bool isChecked)
    {
        if (isChecked)
        {
            if (friends != null)
            {
                // Tries only the first max rows, and rows selected earlier count toward max. For
                // example, with max 3 and row 5 already selected, rows 0 and 1 are accepted and
                // row 2 is refused with the tip.
                for (int i = 0, n = friends.Count; i < n && i < max; i++)
                {
                    SelectionFriend(friends[i]);
                }
            }
        }
        else
        {
            if (selections != null)
            {
                foreach (FriendItem item in selections)
                {
                    // Unselects every selected row, including rows that were picked one at a time.
                    item.selection(false);
                }
                selections.Clear();
                labels[2].text = "0队";
            }
        }
    }

    private void OnStartFight()
    {
        // Disables the button's collider for one second to block repeated taps; SetBtnAbled turns
        // it back on.
        mBtnGoToFight.enabled = false;
        
        Invoke("SetBtnAbled", 1);

        // If nothing has been selected, selections is null, which counts as too few.
        if (selections != null && selections.Count >= min)
        {
            List<int> userIds = new List<int>();
            foreach (FriendItem item in selections)
            {
                userIds.Add(item.Response.User_id);
            }

            // Sends action code 2 with the user ids, where OnRecurit sends code 1 with null.
            RequestFactory.SendExpeditionRequest(2, response.Id, userIds);
            //开始战斗
            this.OnBack();
        }
        else
        {
            SceneManager.Instance.AddTips("参战人数不足");
        }
    }

    private void SetBtnAbled()
    {
        mBtnGoToFight.enabled = true;
    }

    /// <summary>
    /// A comparer for List.Sort that orders rows from highest PlayerLevel down. Equal levels return
    /// 0, and because List.Sort is not stable, their order may change.
    /// </summary>
    public static int SortByLevel2(FriendItem a, FriendItem b)
    {
        if (a.Response.PlayerLevel < b.Response.PlayerLevel)
        {
            return 1;
        }
        if (a.Response.PlayerLevel > b.Response.PlayerLevel)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// The same descending-level order, applied to responses before rows are built.
    /// </summary>
    public static int SortByLevel(FriendResponse a, FriendResponse b)
    {
        if (a.PlayerLevel < b.PlayerLevel)
        {
            return 1;
        }
        if (a.PlayerLevel > b.PlayerLevel)
        {
            return -1;
        }
        return 0;
    }

    public byte getFriendType()
    {
        // Gives 0 as this viewer's friend type for the IFriendUpdater interface.
        return 0;
    }

    public void UpdateFriend(FriendResponse response, UpdateType type)
    {

    }

    public void UpdateFriendList(List<FriendResponse> lists)
    {
        // Sorts a copy, so the caller's list keeps its order.
        List<FriendResponse> list = new List<FriendResponse>();
        foreach (FriendResponse item in lists)
        {
            list.Add(item);
        }
        list.Sort(SortByLevel);
        InitFriendList(list);
    }


}
