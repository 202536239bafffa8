/*
 * One message row in the friend chat. Assigning Response fills the text and time and shows the
 * action buttons only for ChatType 7. OnOperation sends the request for the chosen button, hides
 * the buttons and sets type 6 on this message and on the ChatManager entry with the same chat time
 * for that user, so a row rebuilt from it does not show the buttons.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.io;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.cache.friend;
using System.Collections.Generic;

public class FriendChatItem : MonoBehaviour
{
    public UILabel labelChat;

    public UILabel labelChatTime;

    public GameObject objButtons;

    private ChatResponse response;

    public ChatResponse Response
    {
        set
        {
            response = value;
            labelChat.text = response.Content;
            labelChatTime.text = Utils.GetDataByLong(response.ChatTime);
            if (response.ChatType == 7)
            {
                Utils.SetActive(objButtons, true);
            }
        }
    }

    private void OnOperation(int keyEvent)
    {
        // Key 1 sends request type 9 and key 2 sends type 10 for the sender. Any other key sends
        // nothing but still marks the message.
        if (keyEvent == 1)
        {
            RequestFactory.SendFriendsRequest((byte)FriendRequestType.VALUE_DEL_FRIEND_9, response.User_id, null, null);
        }
        else if(keyEvent == 2) {
            
            RequestFactory.SendFriendsRequest((byte)FriendRequestType.VALUE_BLACK_10, response.User_id, null, null);
        }

        Utils.SetActive(objButtons, false);
        response.ChatType = 6;
        List<ChatResponse> list = ChatManager.instance.getItemByUserId(response.User_id);
        if (list == null)
        {
            return;
        }
        foreach (var res in list)
        {
            // Matched by ChatTime; only the first match is changed.
            if (res.ChatTime == response.ChatTime)
            {
                res.ChatType = 6;
                break;
            }
        }
    }
}
