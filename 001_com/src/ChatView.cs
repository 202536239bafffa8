/*
 * Chat window registered with ChatManager for live updates from start until destroy.
 * OnSwitchByFunctionId picks the channel: the friend function shows a friend panel created on
 * first use, and any other function clears the table and refills it from ChatManager, using the
 * function id's last digit as the channel. UpdateChat appends incoming messages. Messages of
 * ChatType 6 or 7, and all messages while the friend function is active, go to the friend panel
 * instead. getChatType uses the same last digit for outgoing messages.
 */
using UnityEngine;
using System.Collections.Generic;

using com.think.data.cache.player;
using com.think.manager.chat;
using com.think.messages;
using com.think.data.prefab;

public class ChatView : SceneViewer, IChatUpdater
{
	public FriendScript FriendChat { get;  set; }

    public GameObject prefabChatItem;
    public GameObject prefabChatItemFriend;

    public UITable table;
    public UIDraggablePanel draggablePanel;

    public UIInput input;
	
	/// <summary>
	/// Counts down from 9999 to name items, so newer items get lower-numbered names; clear resets
	/// it.
	/// </summary>
	private int countIndex = 9999;

	private int navipaneIndex;

    /// <summary>
    /// Last function id given to OnSwitchByFunctionId; its value modulo 10 is the chat channel.
    /// </summary>
    private int switchFunctionId;

    /// <summary>
    /// Number of items added since the last clear; its parity decides IsOdd.
    /// </summary>
    private int itemSum;

    public GameObject mParntOtherChat;
    
	public GameObject mParntFriendChat;

	protected override void _OnStart()
    {
        base._OnStart();
        ChatManager.instance.regist(this, false);
    }

	protected override void _OnDestroy() {
		ChatManager.instance.unregist(this);
		base._OnDestroy();
	}

    private void OnSwitchByFunctionId(int functionId)
    {
        switchFunctionId = functionId;
        Debug.Log("functionId=" + functionId + " / " + Utils.getCurrentTime());

        if (functionId == (int)ChatFunctionEnum.CHAT_FRIEND)
        {
            if (FriendChat == null)
            {
                // The friend panel is created from the CHAT_FRIEND_VIEW prefab under
                // mParntOtherChat's parent, then reused on later switches.
                FriendChat = Utils.getInst(mParntOtherChat.gameObject.transform.parent.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_VIEW)).GetComponent<FriendScript>();
            }
            else
            {
                Utils.SetActive(FriendChat.gameObject, true);
            }
            Utils.SetActive(mParntOtherChat, false);
        }
        else
        {
            if (FriendChat != null)
            {
                Utils.SetActive(FriendChat.gameObject, false);
            }
            Utils.SetActive(mParntOtherChat, true);

            clear();
            // For example, function id 23 loads channel 3.
            List<ChatResponse> responses = ChatManager.instance.getItems((byte)(functionId % 10));
            if (responses != null && responses.Count > 0)
            {
                foreach (ChatResponse response in responses)
                {
                    addChatItem(response);
                }
            }
            table.Reposition();
        }
	}

    protected override void OnSwitch(int index)
    {
        navipaneIndex = index;
    }

    public FriendResponse FriendResponse
    {
        set
        {
            // Forwarded only while tab index 2 is current and the friend panel exists; otherwise
            // the value is dropped.
            if (navipaneIndex == 2 && FriendChat != null)
            {
                FriendChat.FResponse = value;
            }
        }
    }

    private void OnFace()
    {
        // Opens the emoticon picker (60057) and gives it this input, so a chosen face is appended
        // there.
        ChatFaceView faceView = this.SceneManager.loadScene<ChatFaceView>(60057);
        if (faceView)
        {
            faceView.Input = input;
        }
    }

    private void OnSubmit()
    {
        int level = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        // Players below level 15 cannot post, and their text stays in the input.
        if (level < 15)
        {
            SceneManager.Instance.AddTips("君主等级达到15级以后才能发言");
            return;
        }
        string msg = input.text;
        if (!string.IsNullOrEmpty(msg))
        {
            // An empty input sends nothing. After sending, the input is cleared at once, without
            // waiting for a reply.
            RequestFactory.sendChatRequest(getChatType(), string.Empty, msg);
            input.text = string.Empty;
        }
    }
    

    private void clear()
    {
        itemSum = 0;
        countIndex = 9999;
        // Children are collected first and then destroyed, because DestroyImmediate removes them
        // at once and would shift GetChild indices while iterating.
        int num = table.transform.childCount;
        if (num > 0)
        {
            List<Transform> values = new List<Transform>();
            for (int i = 0; i < num; i++)
            {
                values.Add(table.transform.GetChild(i));
            }
            while (values.Count > 0)
            {
                DestroyImmediate(values[0].gameObject);
                values.RemoveAt(0);
            }
            values.Clear();

        }
    }

    //add chat item, need reposition
    private void addChatItem(ChatResponse response)
    {
        Logger.Log("add chat item:::" + navipaneIndex + " / " + response);

        if (switchFunctionId != (int)ChatFunctionEnum.CHAT_FRIEND && response.ChatType != 6 && response.ChatType != 7)
        {
            GameObject objChatItem = Utils.getInst(table.gameObject, prefabChatItem);
            ChatItemView chatItemView = objChatItem.GetComponent<ChatItemView>();
            chatItemView.Viewer = this;
            // itemSum is read before it is incremented: the first item (0) is even, the second (1)
            // is odd.
            chatItemView.IsOdd = (itemSum % 2 == 1);
            chatItemView.Response = response;
            // Viewer and IsOdd are set before Response, because setting Response initializes the
            // item.
            chatItemView.gameObject.name = "ChatItem" + (countIndex--);
            itemSum++;
        }
        else
        {
            // A friend message is dropped when no friend panel exists.
            if (FriendChat != null)
            {
                FriendChat.AddChatItem(response);
            }
            
        }
    }

    public byte getChatType()
    {
        return (byte)(switchFunctionId % 10);
    }

    public void UpdateChat(ChatResponse response)
    {
        addChatItem(response);
        // Each live message repositions the table immediately.
        table.Reposition();
    }

    public override void _OnReset()
    {
        base._OnReset();
        table.Reposition();
    }
}
