/*
 * Shows the selected friend's name, level, icon and follow state, plus a chat history with that
 * friend. Assigning Response drives everything. It clears old chat rows, then either fills the
 * header or hides it when the value is null. It replays the friend's chats cached in ChatManager
 * through the AddChat setter, then removes them from ChatManager. AddChat builds each row from one
 * of two prefabs loaded in Awake, chosen by whether the sender is the local player, and keeps at
 * most twenty rows. Friend operations go through a confirmation dialog whose callbacks are named
 * by string, so friendOperationType carries the chosen request code from the prompt to
 * SendFriendOperation.
 */
using UnityEngine;
using System;
using com.think.messages;
using System.Collections.Generic;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.manager.dialog;
public class FriendInfoScript : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelGuanZhuType;
    public UISprite spriteIcon;
    public UISprite spriteHuting;
    public GameObject objectButton;
    public UIGrid chatGrid;

    private UnityEngine.Object objChatMe;
    private UnityEngine.Object objChatFriend;
    private int playerUserID;
    /// <summary>
    /// Base for row names in AddChat, where each name is count minus the list size; ClearChat
    /// resets it whenever the rows are rebuilt.
    /// </summary>
    private int count = 10000;

    private List<FriendChatItem> friendChats;

    public FriendResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }

    private FriendResponse response;

    /// <summary>
    /// Loads the local player id, both row prefabs and the row list; Response must not be set
    /// before this has run, since Init iterates friendChats.
    /// </summary>
    private void Awake()
    {
        playerUserID = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        objChatMe = PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM_C_ME);
        objChatFriend = PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM_C_FIREND);
        friendChats = new List<FriendChatItem>();
    }

    /// <summary>
    /// Refreshes only the level and follow-state part of the header, so FriendScript can apply a
    /// status change without rebuilding the chat list. State 1 shows the mutual-follow sprite and
    /// its text; any other value hides the sprite and shows the plain follow text.
    /// </summary>
    public void InitFriendInfo(FriendResponse response)
    {
        labelLevel.text = "Lv." + response.PlayerLevel;

        Utils.SetActive(labelGuanZhuType.gameObject, true);
        if (response.State == 1)
        {
            Utils.SetActive(spriteHuting.gameObject, true);
            labelGuanZhuType.text = "已互听";
        }
        else
        {
            Utils.SetActive(spriteHuting.gameObject, false);
            labelGuanZhuType.text = "已关注";
        }

    }

    private void Init()
    {
        // Old rows are destroyed first, so switching friends or clearing to null never leaves
        // another friend's messages in the grid.
        ClearChat();
        if (response != null)
        {

            Utils.SetActive(labelName.gameObject, true);
            Utils.SetActive(labelLevel.gameObject, true);
            Utils.SetActive(spriteIcon.gameObject, true);
            Utils.SetActive(objectButton, true);

            labelName.text = response.UserName;

            Utils.ChangeGeneralSpriteIcon(spriteIcon, Convert.ToString(response.Icon));

            InitFriendInfo(response);

            List<ChatResponse> vChats = ChatManager.instance.getItemByUserId(response.User_id);
            if (vChats != null)
            {
                for (int i = 0; i < vChats.Count; i++)
                {
                    // Only messages sent to or from this friend are added, in the order
                    // ChatManager returns them.
                    if (vChats[i].To_user_id == response.User_id || vChats[i].User_id == response.User_id)
                    {
                        AddChat = vChats[i];
                    }
                }
            }
            // Once they are displayed, this friend's cached chats are removed from ChatManager.
            ChatManager.instance.RemoveFriendChat(response.User_id);
        }
        else
        {
            // With no friend selected, the whole header and the operation button are hidden; the
            // chat grid is already empty from ClearChat.
            Utils.SetActive(labelName.gameObject, false);
            Utils.SetActive(labelLevel.gameObject, false);
            Utils.SetActive(labelGuanZhuType.gameObject, false);
            Utils.SetActive(spriteHuting.gameObject, false);
            Utils.SetActive(spriteIcon.gameObject, false);
            Utils.SetActive(objectButton, false);
        }

    }

    private void ClearChat()
    {
        count = 1000;
        foreach (FriendChatItem item in friendChats)
        {
            UnityEngine.Object.DestroyImmediate(item.gameObject);
        }
        friendChats.Clear();
    }

    /// <summary>
    /// Write-only setter: each assignment appends one message row. Messages whose User_id equals
    /// the local player use the own-message prefab, and all others use the friend prefab.
    /// </summary>
    public ChatResponse AddChat
    {
        set
        {
            GameObject go = Utils.getInst(chatGrid.gameObject, value.User_id == playerUserID ? objChatMe : objChatFriend);

            FriendChatItem vScript = go.GetComponent<FriendChatItem>();
            vScript.Response = value;
            friendChats.Add(vScript);

            // Caps the history at twenty rows: the 21st add destroys the oldest row at index 0, so
            // the list holds 20 again.
            if (friendChats.Count > 20)
            {
                UnityEngine.Object.DestroyImmediate(friendChats[0].gameObject);
                friendChats.RemoveAt(0);
            }
            // Names fall with each add: with count 1000, the first row is chat999 and the second
            // is chat998.
            go.name = "chat" + (count - friendChats.Count);
            chatGrid.Reposition();
        }
    }

    private byte friendOperationType;
    /// <summary>
    /// Maps operationType 2 to request code 2 and operationType 3 to request code 4, each with its
    /// own confirmation text. Any other value leaves the code at 0 and opens no dialog.
    /// </summary>
    private void FriendOperation(int operationType)
    {
        string message = null;
        friendOperationType = 0;
        if (operationType == 2)
        {
            friendOperationType = 2;
            message = "你确定要将该好友取消关注吗?";
        }
        else if (operationType == 3)
        {
            friendOperationType = 4;
            message = "你确定要将该好友拖入黑名单吗?";
        }

        if (friendOperationType != 0)
        {
            // The dialog calls SendFriendOperation or CancelFriendOperation on this object by
            // name, so the pending code waits in friendOperationType until then.
            DialogManager.instance.OpenDialog(message, gameObject, "SendFriendOperation", "CancelFriendOperation");
        }
    }
    private void SendFriendOperation()
    {
        // Sends the stored code for the shown friend, then resets the code to 0.
        RequestFactory.SendFriendsRequest(friendOperationType, response.User_id, response.UserName, null);
        friendOperationType = 0;
    }

    private void OnCheckFriendDetail()
    {
        if (response != null)
        {
            // Loads the player viewer scene and points it at the shown friend's id; nothing
            // happens when no friend is shown.
            PlayerViewer vPlayerViewer = SceneManager.Instance.loadScene<PlayerViewer>(60085);
            vPlayerViewer.UserID = response.User_id;
        }
    }
}
