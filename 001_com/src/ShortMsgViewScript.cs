/*
 * Lists short messages from MessageManager as prefab rows under a grid. OnMessage adds one row per
 * new MessageItem. RemoveMessage destroys a row and drops its item from the manager. The
 * no-message label shows while the counter is zero or below.
 */
using UnityEngine;
using com.think.manager.message;
using com.think.messages;
using System.Collections.Generic;

public class ShortMsgViewScript : SceneViewer, MessageListener {

	public UIDraggablePanel mPanel;
	public UIGrid grid;							 
	public GameObject prefabMsgItem;
	public UILabel mNoLabel;
	private int MessageCount = 0;

	public GameObject mbgMask;
	public List<ShortMsgEventScript> msgs = new List<ShortMsgEventScript>();

	protected override void _OnAwake ()
	{
		base._OnAwake ();
		if(mbgMask)
		{		
			UIEventListener.Get(mbgMask).onClick = OnClickBack;
		}
		
	}

	protected override void _OnStart ()
	{
		base._OnStart ();

		// Leftover rows are wiped before registering, so the list starts empty.
		clear();
		MessageManager.instance.regist(this);
	}

	void OnDestroy(){
		MessageManager.instance.unregist(this);
	}

	private void clear(){
		foreach(ShortMsgEventScript sm in msgs){
			Utils.SetActive(sm.gameObject, false);
			Destroy(sm.gameObject);
		}
		msgs.Clear();
		mNoLabel.gameObject.SetActive(true);
	}

	public void RemoveMessage(ShortMsgEventScript msg){
		Utils.SetActive(msg.gameObject, false);
		Destroy(msg.gameObject);
		msgs.Remove(msg);
		MessageManager.instance.removeMessage(msg.MessageItem);
		grid.Reposition();

		// MessageCount is kept apart from msgs, and clear does not reset it.
		MessageCount--;
		if(MessageCount <= 0)
		{
			mNoLabel.gameObject.SetActive(true);
		}
		if (ShortMsgBtnScript.Exit == true ) {
			ShortMsgBtnScript.instance.OnMessageCountDelete();
		}
	}

	private void Reposition(){
		grid.Reposition ();
		mPanel.ResetPosition();
	}
	
	public MessageType getMessageType ()
	{
		return MessageType.SHORT;
	}

	public void OnMessage (MessageItem message)
	{
		// The same MessageItem reference is never added twice.
		foreach(ShortMsgEventScript e in msgs){
			if(e.MessageItem == message) return;
		}
		MessageCount++;
		mNoLabel.gameObject.SetActive(false);
		GameObject go = Utils.getInst(grid.gameObject, prefabMsgItem);
		ShortMsgEventScript script = go.GetComponent<ShortMsgEventScript>();
		// ParentView and MessageItem must be set before SetMessage, which reads the response that
		// the MessageItem setter derives.
		script.ParentView = this;
		script.MessageItem = message;
		script.SetMessage();
		msgs.Add(script);
		Reposition();
	}

	private void OnClickBack(GameObject o)
	{
		OnBack();
	}
}
