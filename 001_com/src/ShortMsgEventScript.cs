/*
 * Drives one row of the short-message list. The MessageItem setter casts the message to
 * ShortMsgResponse, and SetMessage shows a shortened preview. Opening or deleting the row sends a
 * request with the message type and ID, then asks ParentView to remove the row.
 */
using UnityEngine;
using System.Text;
using com.think.messages;
using System.Text.RegularExpressions;
using com.think.manager.dialog;
using com.think.manager.message;

public class ShortMsgEventScript : MonoBehaviour {
	public ShortMsgViewScript ParentView{
		get;
		set;
	}
	public UILabel ContentLbl;
	private MessageItem msgItem;
	private ShortMsgResponse response;

	public ShortMsgResponse Response {
		get{
			return response;
		}
	}

	public MessageItem MessageItem {
		get{
			return msgItem;
		}
		set{
			msgItem = value;
			// If the message is not a ShortMsgResponse, response becomes null and SetMessage
			// leaves the label untouched.
			response = msgItem.message as ShortMsgResponse;
		}
	}

	private void OpenMessage(){
		switch(response.MsgType){
		case 0:
			//普通
		case 3:
			//无关注按钮的弹窗
			DialogManager.instance.OpenConfirmDialog(response.MsgContent);
			break;
		
		case 1:
			//玩家
			DialogManager.instance.OpenDialog(response.MsgContent, false, 4, 0, response.TargetID);
			break;
			
		case 2:
			//战斗
			DialogManager.instance.OpenDialog(response.MsgContent, false, 3, 0, response.TargetID);
			break;
			
		default:
			//来自功能的消息
			DialogManager.instance.OpenDialog(response.MsgContent, false, 5, response.MsgType, response.TargetID);
			break;
		}
		sendRequest();
		ParentView.RemoveMessage(this);
	}

	private void sendRequest(){
		RequestFactory.SendShortMsgRequest(response.MsgType, response.MsgID);
	}

	private void DeleteRequest(){
		RequestFactory.SendShortMsgRequest(response.MsgType, response.MsgID);
		ParentView.RemoveMessage(this);
	}

	public void SetMessage(){
		if(response != null)
			ContentLbl.text = GetShortString(response.MsgContent, 22);
	}
	
	/// <summary>
	/// A string longer than len bytes under Encoding.Default loses its color tags and everything
	/// from its first newline. It is then cut to len/2 characters and gets "..." appended; with len
	/// 22, at most 11 characters remain. In both cases only the first line survives.
	/// </summary>
	public static string GetShortString(string source, int len)
	{
		int count = System.Text.Encoding.Default.GetByteCount(source);
		
		if (count > len)
		{
			source = Regex.Replace(source, @"\[([0-9A-Fa-f]{2})+\]|\[-\]|[\n].*", string.Empty);
			source = source.Substring(0, Mathf.Min(len/2, source.Length));
			source += "...";
		}
		source = Regex.Replace(source, @"\n.*", string.Empty);	//如有换行，取第一行
		return source;
		
	}
}
