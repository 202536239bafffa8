/*
 * Blacklist view, registered with FriendManager from start until disable. UpdateFriendList
 * rebuilds all rows from a full list. UpdateFriend adds a row, removes the row with the matching
 * user id, or replaces that row's data. Choosing a row opens a confirmation dialog whose
 * callbacks, DelFriend and CancelDel, are called by name on this object.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.friend;
using com.think.messages;
using com.think.manager.dialog;

public class FriendBlackListView : SceneViewer, IFriendUpdater
{
    public GameObject objectMove;

    /// <summary>
    /// Row prefab, fetched by UpdateFriendList the first time it runs.
    /// </summary>
    private Object objFriend;

    public UIGrid grid;

    private FriendResponse currentResponse;

    /// <summary>
    /// Rows in creation order, used to find a row by user id and to count rows.
    /// </summary>
    private List<FriendItem> lists = new List<FriendItem>();


    protected override void _OnStart()
    {
        base._OnStart();
        FriendManager.instance.regist(this, true);
    }

    protected override void _OnDisable()
    {
        FriendManager.instance.unregist(this);
        base._OnDisable();
    }

    public void AddFriendBlask(FriendResponse resp, bool isPos)
    {
        FriendItem item = Utils.getInst(grid.gameObject, objFriend).GetComponent<FriendItem>();
        item.Response = resp;
        item.MParnt = this.gameObject;
        UICheckbox checkBox = item.gameObject.GetComponent<UICheckbox>();
        checkBox.radioButtonRoot = this.gameObject.transform;
        // Rows share this view as radio root and start unchecked.
        checkBox.isChecked = false;
        lists.Add(item);
        // Full-list rebuilds pass false and reposition once at the end.
        if (isPos)
        {
            grid.Reposition();
        }
        // objectMove is shown only above 16 rows: 17 rows shows it, 16 hides it.
        Utils.SetActive(objectMove, lists.Count > 16);
    }

    private void OnSelectionFriend(FriendItem fi)
    {
        // The response is kept until the dialog answers. DelFriend sends request 8 with its id and
        // name and then clears it; CancelDel only clears it.
        currentResponse = fi.Response;
        DialogManager.instance.OpenDialog("是否把该玩家从黑名单移除？", this.gameObject, "DelFriend", "CancelDel");
    }

    private void DelFriend()
    {
        if (currentResponse != null)
        {
            RequestFactory.SendFriendsRequest((byte)com.think.messages.FriendRequestType.VALUE_DEL_FRIEND_8, currentResponse.User_id, currentResponse.UserName, null);
            currentResponse = null;
        }
    }

    private void CancelDel()
    {
        currentResponse = null;
    }

    public void UpdateFriend(FriendResponse response, UpdateType type)
    {
        if (type == UpdateType.FIEND_TYPE_ADD_1)
        {
            AddFriendBlask(response, true);
            return;
        }
        // Updates other than add touch only the first row with a matching user id. The break right
        // after Remove stops the foreach from going on over the changed list.
        foreach (var fi in lists)
        {
            if (fi.Response.User_id == response.User_id)
            {
                if (type == UpdateType.FIEND_TYPE_DEL_2)
                {
                    DestroyImmediate(fi.gameObject);
                    lists.Remove(fi);
                    grid.Reposition();
                    Utils.SetActive(objectMove, lists.Count > 16);
                }
                else
                {
                    fi.Response = response;
                }
                break;
            }
        }
    }

    public void UpdateFriendList(List<FriendResponse> lists)
    {
        if (objFriend == null)
        {
            objFriend = PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM);
        }
        ClearFriends();
        foreach (var resp in lists)
        {
            AddFriendBlask(resp, false);
        }
        grid.Reposition();
    }

    private void ClearFriends()
    {
        foreach (var fi in lists)
        {
            DestroyImmediate(fi.gameObject);
        }
        lists.Clear();
    }

    /// <summary>
    /// Tells FriendManager that this updater handles the blacklist type.
    /// </summary>
    public byte getFriendType()
    {
        return (byte)FriendType.FIEND_TYPE_BLACK;
    }
}
