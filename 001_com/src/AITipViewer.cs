/*
 * Shows a hint popup for a queued message. Setting Message casts its payload to a
 * FunctionHintResponse, fills the text and icon, and schedules OnClose after five seconds. OnClose
 * and OnGo both remove the message from MessageManager, hide and destroy the popup, then call
 * MessageManager's callback. OnGo also opens the task guide for the hint's U_id.
 */
using com.think.data.prefab;
using com.think.io;
using com.think.messages;
using UnityEngine;
using System;
using com.think.manager.message;

public class AITipViewer : MonoBehaviour
{
	public UILabel labelDescription;
	public UILabel labelButtonText;
	
	public UISprite spriteIcon;
	
	private bool isClosed = false;
	
	private MessageItem message;
	private FunctionHintResponse response;
	
	public MessageItem Message {
		set{
			message = value;
			response = message.message as FunctionHintResponse;
			Init();
		}
	}
	
	private void Init()
	{
		labelDescription.text = response.Hint_info;
		labelButtonText.text = response.Hint_name;
		spriteIcon.spriteName = Convert.ToString(response.Icon);
		Invoke("OnClose", 5);
	}
	
	private void OnClose()
	{
		// isClosed makes the teardown run only once if OnClose is invoked again.
		if(!isClosed)
		{
			isClosed = true;
			MessageManager.instance.removeMessage(message);
			Utils.SetActive(gameObject, false);
			GameObject.Destroy(gameObject);
			MessageManager.instance.callback();
		}
	}
	/// <summary>
	/// 去任务指引界面
	/// </summary>
	private void OnGo()
	{
		string task_id = response.U_id;
		MessageManager.instance.removeMessage(message);
		Utils.SetActive(gameObject, false);
		GameObject.Destroy(gameObject);
		SceneManager.Instance.GetTaskGuide(task_id);
		MessageManager.instance.callback();
	}
}
