/*
 * Drives the friend list panel. It builds FriendItem rows from FriendManager data, keeps the
 * selected friend's FriendInfoScript in step, routes incoming chats, and shows the player's level,
 * name, follow count against its limit, and fan count. It registers with FriendManager in Start
 * and unregisters in OnDestroy. Player property listeners are added in OnEnable and dropped in
 * OnDisable, so those labels update only while the panel is enabled. Row names are an A (online)
 * or B (offline) prefix plus an index, and the grid is repositioned when that prefix changes.
 * FResponse and UpdateFriend both apply per-friend changes, then refresh or clear the info panel
 * when it shows the same friend.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.data.cache.friend;
using com.think.data.prefab;

public class FriendScript : MonoBehaviour, PlayerPropertyUpdater, IFriendUpdater
{

    public UILabel labelPlayerName;
    public UILabel labelPlayerLevel;
    public UILabel labelPlayerGuanZhu;
    public UILabel labelPlayerFenSi;
    public UISprite spriteHeadIcon;
    public UIGrid gridFriends;
    public UIInput input;

    private UnityEngine.Object objFriend;
    private List<FriendItem> friends;

    public FriendInfoScript currentSelectionFriend;

    /// <summary>
    /// Both counts are cached because each property callback supplies only one of them, while the
    /// label shows both.
    /// </summary>
    private int maxFocusOnNum;
    private int focusOnNum;

    private void Start()
    {
        Utils.ChangeGeneralSpriteIcon(spriteHeadIcon, Convert.ToString(PlayerManager.instance.Icon));
        FriendManager.instance.regist(this, true);
    }

    private void OnEnable()
    {
        PlayerManager.instance.Regist(Property.playerLevel, this, true);
        PlayerManager.instance.Regist(Property.userName, this, true);
        PlayerManager.instance.Regist(Property.fansNum, this, true);
        PlayerManager.instance.Regist(Property.focusOnNum, this, true);
        PlayerManager.instance.Regist(Property.maxFocusOnNum, this, true);
        gridFriends.Reposition();
    }

    private void OnDisable()
    {
        PlayerManager.instance.Unregist(Property.playerLevel, this);
        PlayerManager.instance.Unregist(Property.userName, this);
        PlayerManager.instance.Unregist(Property.fansNum, this);
        PlayerManager.instance.Unregist(Property.focusOnNum, this);
        PlayerManager.instance.Unregist(Property.maxFocusOnNum, this);
    }

    private void OnDestroy()
    {
        FriendManager.instance.unregist(this);
    }

    /// <summary>
    /// Write-only entry for one friend change. FriendType 1 or 5 removes the matching row. Type 0
    /// refreshes the matching row, or adds a new row when none matches. Any other type changes no
    /// row but still refreshes an open info panel for that user.
    /// </summary>
    public FriendResponse FResponse
    {
        set
        {
            FriendResponse response = value;
            bool isHas = false;
            if (friends == null)
            {
                friends = new List<FriendItem>();
            }
            foreach (FriendItem item in friends)
            {
                if (item.Response.User_id == response.User_id)
                {
                    if (response.FriendType == 1 || response.FriendType == 5)
                    {
                        UnityEngine.Object.DestroyImmediate(item.gameObject);
                        friends.Remove(item);
                        gridFriends.Reposition();
                        // If the removed friend is on the info panel, the panel is cleared to its
                        // empty state.
                        if (currentSelectionFriend != null && currentSelectionFriend.Response != null && currentSelectionFriend.Response.User_id == response.User_id)
                        {
                            currentSelectionFriend.Response = null;
                        }
                    }
                    else if (response.FriendType == 0)
                    {
                        item.Response = response;
                        isHas = true;
                        // Drops the one-letter prefix and re-adds it from the new online flag; for
                        // example, B3 going online becomes A3. The grid is repositioned only when
                        // the name actually changes.
                        string name = item.gameObject.name.Substring(1);
                        if (item.Response.IsOnLine)
                        {
                            name = "A" + name;
                        }
                        else
                        {
                            name = "B" + name;
                        }
                        if (!item.gameObject.name.Equals(name))
                        {
                            item.gameObject.name = name;
                            gridFriends.Reposition();
                        }
                    }

                    break;
                }
            }
            // isHas stays false when no row matched, so a type 0 update for an unknown user
            // creates its row.
            if (response.FriendType == 0 && !isHas)
            {
                AddFriend(response, true);
            }
            // This also runs after a removal, but a removed friend's panel Response is already
            // null by then, so only kept friends reach InitFriendInfo.
            if (currentSelectionFriend != null && currentSelectionFriend.Response != null && currentSelectionFriend.Response.User_id == response.User_id)
            {
                currentSelectionFriend.InitFriendInfo(response);
            }
        }
    }


    private void OnSubmit()
    {
        // Expects currentSelectionFriend to be assigned. Text is sent as friend request 7 to the
        // shown friend, and the input is cleared only when something was sent.
        if (currentSelectionFriend.Response != null)
        {
            string str = input.text;
            if (!string.IsNullOrEmpty(str))
            {
                RequestFactory.SendFriendsRequest(7, currentSelectionFriend.Response.User_id, currentSelectionFriend.Response.UserName, str);
                input.text = string.Empty;
            }
        }
    }

    private void ClearFriends()
    {
        if (friends != null)
        {
            foreach (FriendItem item in friends)
            {
                UnityEngine.Object.DestroyImmediate(item.gameObject);
            }
            friends.Clear();
        }

    }

    /// <summary>
    /// Builds a row from objFriend, which UpdateFriendList loads, so that method must have run
    /// before any row is added.
    /// </summary>
    private void AddFriend(FriendResponse response, bool isReposition)
    {
        if (friends == null)
        {
            friends = new List<FriendItem>();
        }

        GameObject go = Utils.getInst(gridFriends.gameObject, objFriend);
        FriendItem vScript = go.GetComponent<FriendItem>();
        vScript.Response = response;
        vScript.MParnt = gameObject;
        // The row starts blinking when ChatManager already holds unread chats from this friend.
        vScript.IsChatTip = ChatManager.instance.IsHasUnreadChatsByFriendId(response.User_id);

        // The index is the row count before adding; for example, a third friend who is online
        // becomes A2.
        go.name = (response.IsOnLine ? "A" : "B") + friends.Count;

        UICheckbox selectionCheckbox = go.gameObject.GetComponent<UICheckbox>();
        // All checkboxes share the grid as their radio root, so checking one unchecks the others;
        // the first row added to an empty list starts checked.
        selectionCheckbox.radioButtonRoot = gridFriends.transform;
        selectionCheckbox.isChecked = (friends.Count == 0);

        friends.Add(vScript);
        if (isReposition)
        {
            gridFriends.Reposition();
        }
    }

    /// <summary>
    /// FriendItem calls this by SendMessage when a row becomes checked. It shows that friend in the
    /// info panel, which loads and clears their cached chats, then stops the row's chat tip.
    /// </summary>
    void OnSelectionFriend(FriendItem friend)
    {
        currentSelectionFriend.Response = friend.Response;
        friend.IsChatTip = false;
    }

    /// <summary>
    /// Each property updates its own label. Follow count and limit share one label, so either
    /// change rewrites it from both cached values; for example, 12 and 50 give 12/50.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.playerLevel)
        {
            labelPlayerLevel.text = "Lv." + value;
        }
        else if (p == Property.userName)
        {
            labelPlayerName.text = Convert.ToString(value);
        }
        else if (p == Property.maxFocusOnNum)
        {
            maxFocusOnNum = Convert.ToInt32(value);
            labelPlayerGuanZhu.text = "" + focusOnNum + "/" + maxFocusOnNum;
        }
        else if (p == Property.focusOnNum)
        {
            focusOnNum = Convert.ToInt32(value);
            labelPlayerGuanZhu.text = "" + focusOnNum + "/" + maxFocusOnNum;
        }
        else if (p == Property.fansNum)
        {
            labelPlayerFenSi.text = Convert.ToString(value);
        }
    }

    private void AddFriendByName()
    {
        SceneManager.Instance.loadScene(60086);
    }

    private void BlakFriendList()
    {
        SceneManager.Instance.loadScene(60087);
    }

    private void AddMaxFocusOnNum()
    {
        // Sends request code 6 with no target user and no text.
        RequestFactory.SendFriendsRequest(6, 0, null, null);
    }

    /// <summary>
    /// A chat to or from the friend on the info panel is appended there and removed from
    /// ChatManager at once. The other party is To_user_id when the local player sent the message,
    /// otherwise User_id. Any other chat starts the chat tip on the sender's row, if the sender is
    /// listed.
    /// </summary>
    internal void AddChatItem(ChatResponse response)
    {

        if (currentSelectionFriend != null && currentSelectionFriend.Response != null)
        {
            if (currentSelectionFriend.Response.User_id == response.To_user_id || currentSelectionFriend.Response.User_id == response.User_id)
            {
                currentSelectionFriend.AddChat = response;
                ChatManager.instance.RemoveFriendChat(response.User_id == PlayerManager.instance.Player_UserId ? response.To_user_id : response.User_id);
                return;
            }
        }

        if (friends != null)
        {
            foreach (FriendItem item in friends)
            {
                if (item.Response.User_id == response.User_id)
                {
                    item.IsChatTip = true;
                    break;
                }
            }
        }
    }


    /// <summary>
    /// FriendManager callback. ADD always appends a new row without looking for an existing one.
    /// DELETE and every other type act only on the first row with the same User_id, and do nothing
    /// when no row matches.
    /// </summary>
    public void UpdateFriend(FriendResponse response, UpdateType type)
    {

        if (type == UpdateType.ADD)
        {
            AddFriend(response, true);
        }
        else
        {
            foreach (FriendItem item in friends)
            {
                if (item.Response.User_id == response.User_id)
                {

                    if (type == UpdateType.DELETE)
                    {
                        UnityEngine.Object.DestroyImmediate(item.gameObject);
                        friends.Remove(item);
                        gridFriends.Reposition();
                        if (currentSelectionFriend != null && currentSelectionFriend.Response != null && currentSelectionFriend.Response.User_id == response.User_id)
                        {
                            currentSelectionFriend.Response = null;
                        }
                        // After a delete, the follow count is re-read from FriendManager and
                        // pushed to PlayerManager under attribute id 103.
                        focusOnNum = FriendManager.instance.FriendNum;
                        PlayerManager.instance.UpdateAttribute(103, focusOnNum, 0, null);
                    }
                    else
                    {
                        // The old online flag is kept so the grid is repositioned only when the
                        // A/B prefix flips.
                        bool isOnline = item.Response.IsOnLine;
                        item.Response = response;
                        string name = item.gameObject.name.Substring(1);
                        if (item.Response.IsOnLine)
                        {
                            name = "A" + name;
                        }
                        else
                        {
                            name = "B" + name;
                        }
                        item.gameObject.name = name;
                        if (isOnline != item.Response.IsOnLine)
                        {
                            gridFriends.Reposition();
                        }

                        if (currentSelectionFriend != null && currentSelectionFriend.Response != null && currentSelectionFriend.Response.User_id == response.User_id)
                        {
                            // Unlike FResponse, this reassigns the panel's whole Response, which
                            // rebuilds its chat list instead of just refreshing the header.
                            currentSelectionFriend.Response = response;
                        }
                    }
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Full rebuild: every old row is destroyed and each friend is added without repositioning,
    /// then the grid is laid out once. A null list leaves the grid empty.
    /// </summary>
    public void UpdateFriendList(List<FriendResponse> lists)
    {
        if (objFriend == null)
        {
            objFriend = PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM);
        }
        ClearFriends();
        if (lists != null)
        {
            foreach (FriendResponse fr in lists)
            {
                AddFriend(fr, false);
            }

            gridFriends.Reposition();

        }
    }

    public byte getFriendType()
    {
        return 0;
    }
}
