/*
 * Keeps a badge that counts incoming push messages on a button, and opens scene 60311 when the
 * button is clicked. The single live instance registers with MessageManager in Start and
 * unregisters in OnDestroy, which also clears the static instance, so Exit reports whether a
 * button currently exists.
 */
using UnityEngine;
using com.think.manager.message;
using System.Collections.Generic;
using com.think.data.prefab;

public class ShortMsgBtnScript : MonoBehaviour ,MessageListener
{
    public static ShortMsgBtnScript instance;
    private List<MessageItem> msgs = new List<MessageItem>();
    public static bool Exit
    {
        get { return instance != null; }
    }

	public UILabel mMsgCnt;
	private int MessageCount = 0;

    void Awake()
    {
        instance = this;
    }
	// Use this for initialization
	void Start () {
		UIEventListener.Get(gameObject).onClick = OnFunction;
        clear();
        MessageManager.instance.regist(this);
	}
    void OnDestroy()
    {
        MessageManager.instance.unregist(this);
        instance = null;
    }

    void clear()
    {
        msgs.Clear();
        mMsgCnt.text = string.Empty;
		mMsgCnt.transform.parent.gameObject.SetActive(false);
    }
    //得到本类处理消息的类型
    public MessageType getMessageType()
    {
        return MessageType.PUSH_MESSAGE;
    }
    //消息处理
    public void OnMessage(MessageItem message)
    {
        // A message already held (compared with ==) is ignored, so a repeated delivery doesn't
        // raise the count.
        foreach (MessageItem m in msgs)
        {
            if (m == message) return;
        }
		MessageCount += 1;
        msgs.Add(message);
		mMsgCnt.text = MessageCount.ToString();
		mMsgCnt.transform.parent.gameObject.SetActive(true);
    }
	
	void OnFunction(GameObject go)
	{
        SceneManager.Instance.loadScene(60311);	
	}

	public void OnMessageCountDelete()
	{
		MessageCount--;
		mMsgCnt.text = MessageCount.ToString();
		// The badge hides once the count reaches zero or below, e.g. after the last of three
		// counted messages is deleted.
		if (MessageCount <= 0)
		{
			mMsgCnt.text = string.Empty;
			mMsgCnt.transform.parent.gameObject.SetActive(false);
		}
	}
}
