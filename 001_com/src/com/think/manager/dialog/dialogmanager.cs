/*
 * Queues dialogs built from server responses and from direct calls, and shows them one at a time.
 * Entries for the dialog scene loaded with id 50002 wait in items, while Notice, Trumpet and
 * level-up entries wait in notices, which feed SceneManager.noticeView. Both lists are re-sorted
 * by DialogType after each append, so lower enum values come first. pop opens the first system
 * message it finds plus at most one ordinary item, and popNotice at most one notice; during loads
 * of a type other than 1 or 2 they set IsCallbackDialogManagerByLoaded and leave ordinary entries
 * queued. Warning runs server-scripted SendMessage calls or opens a URL instead of a dialog for
 * some function_type values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.manager.dialog;

namespace com.think.manager.dialog
{

	public class DialogManager
	{

	    /// <summary>
	    /// Single shared instance; the private constructor stops others from being made, and
	    /// clear() empties both queues.
	    /// </summary>
	    public static readonly DialogManager instance = new DialogManager();

		/// <summary>
		/// Waiting for the dialog scene; pop removes entries from here.
		/// </summary>
		private List<DialogItem> items = new List<DialogItem>();
		/// <summary>
		/// Waiting for noticeView; popNotice removes entries from here.
		/// </summary>
		private List<DialogItem> notices = new List<DialogItem>();

		private DialogManager(){
		}
		
		public void clear(){
			items.Clear();
			notices.Clear();
		}
		
		/// <summary>
		/// Write-only: assigning a ConfirmmationResponse queues a Dialog at once, and uid keeps
		/// DialogItem's default unless the response has uiID set.
		/// </summary>
		public ConfirmmationResponse Confirm{ set{
			
			ConfirmmationResponse r = value;
			
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = r.RequestType;
			item.confirmType = r.Type;
			item.content = r.Content;
			item.isChecked = r.Ischecked;
			if (r.__isset.uiID) {
				item.uid = r.UiID;
			}
		
			this.append(item);
		}
		}
		
		/// <summary>
		/// Write-only. When function_type is set to 9990 through 9998 or 10001, the content is run
		/// as an action and no dialog is queued; 1, any other value or an unset function_type falls
		/// through to a dialog.
		/// </summary>
		public WarningResponse Warning{ set{
			WarningResponse r = value;

			bool isHandle = false;
			if (r.__isset.function_type) {
				switch (r.Function_type) {
				case 1:
						break;
						case 9990:
						try {
							// WarningContent is name#method[#argument]. Example under 9993:
							// "Panel#OnShow#5" calls SendMessage("OnShow", 5) on the GameObject
							// named Panel. 9990 sends no argument, 9991 the raw string, 9992 an
							// Int16, 9993 an Int32 and 9994 a bool. A bad split or parse throws
							// and is swallowed, and the case still counts as handled.
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null) {
								receiver.SendMessage (actionSet [1], SendMessageOptions.DontRequireReceiver);
							}
						} catch (Exception e) {
						
						}
					
						isHandle = true;
						break;
						case 9991:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							// Cases that send an argument need at least three parts; a missing
							// receiver or short content sends nothing.
							if (receiver != null && actionSet.Length > 2) {
								receiver.SendMessage (actionSet [1], actionSet [2], SendMessageOptions.DontRequireReceiver);
							}
						} catch (Exception e) {
						
						}
					
						isHandle = true;
						break;
						case 9992:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null && actionSet.Length > 2) {
								receiver.SendMessage (actionSet [1], Convert.ToInt16 (actionSet [2]), SendMessageOptions.DontRequireReceiver);
							}
						} catch (Exception e) {

						}
					
						isHandle = true;
						break;
						case 9993:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null && actionSet.Length > 2) {
								receiver.SendMessage (actionSet [1], Convert.ToInt32 (actionSet [2]), SendMessageOptions.DontRequireReceiver);
							}
						} catch (Exception e) {

						}
					
						isHandle = true;
						break;
						case 9994:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null && actionSet.Length > 2) {
								receiver.SendMessage (actionSet [1], Convert.ToBoolean (actionSet [2]), SendMessageOptions.DontRequireReceiver);
							}
						} catch (Exception e) {
						
						}
					
						isHandle = true;
						break;
						case 9995:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null && actionSet.Length > 2) {
								// Type.GetType takes an assembly-qualified type name; an unknown
								// name returns null. FindObjectOfType returns a component, and the
								// GameObject it is attached to is passed as the argument.
								Component found = UnityEngine.Object.FindObjectOfType (Type.GetType (actionSet [2])) as Component;
								GameObject target = found != null ? found.gameObject : null;
								if (target != null) {
									receiver.SendMessage (actionSet [1], target, SendMessageOptions.DontRequireReceiver);
								}
							}
						} catch (Exception e) {

						}

					isHandle = true;
					break;
					case 9996:
					try {
						string[] actionSet = r.WarningContent.Split ('#');
						GameObject receiver = GameObject.Find (actionSet [0]);
						if (receiver != null && actionSet.Length > 2) {
							// Here the third part names a GameObject, which is found and sent as
							// the argument.
							GameObject target = GameObject.Find (actionSet [2]) as GameObject;
							if (target != null) {
								receiver.SendMessage (actionSet [1], target, SendMessageOptions.DontRequireReceiver);
							}
						}
					} catch (Exception e) {

					}

					isHandle = true;
					break;
					case 9997:
				try {
					string[] actionSet = r.WarningContent.Split ('#');
					GameObject receiver = GameObject.Find (actionSet [0]);
					if (receiver != null && actionSet.Length > 3) {
						// 9997 and 9998 run the same code: the third part names a GameObject, the
						// fourth a component type name on it, and that component is sent, so four
						// parts are required.
						GameObject fingerObj = GameObject.Find (actionSet [2]) as GameObject;
						if (fingerObj != null) {
							Component component = fingerObj.GetComponent (actionSet [3]) as Component;
							if (component != null) {
								receiver.SendMessage (actionSet [1], component, SendMessageOptions.DontRequireReceiver);
							}
						}
					}
				} catch (Exception e) {
					
				}
					
						isHandle = true;
						break;
						case 9998:
						try {
							string[] actionSet = r.WarningContent.Split ('#');
							GameObject receiver = GameObject.Find (actionSet [0]);
							if (receiver != null && actionSet.Length > 3) {
								GameObject fingerObj = GameObject.Find (actionSet [2]) as GameObject;
								if (fingerObj != null) {
									Component component = fingerObj.GetComponent (actionSet [3]) as Component;
									if (component != null) {
										receiver.SendMessage (actionSet [1], component, SendMessageOptions.DontRequireReceiver);
									}
								}
							}
						} catch (Exception e) {

						}
					
						isHandle = true;
						break;
						case 10001:
						Application.OpenURL (r.WarningContent);
				
						isHandle = true;
						break;
				}
			}
			if(!isHandle){
				DialogItem item = new DialogItem();
				// Auto-close defaults to true when self_closing is not set.
				item.isAutoClose = r.__isset.self_closing?r.Self_closing:true;
				// Type 2 becomes Notice, 7 Trumpet, 69 TrumpetCountry and 254 Dialog; any other
				// value becomes Message.
				switch (r.Type) {
					case 2:
						item.dialogType = DialogType.Notice;
						break;
					case 7:
						item.dialogType = DialogType.Trumpet;
						break;
					case 69:
						item.dialogType = DialogType.TrumpetCountry;
						break;
					case 254:
						item.dialogType = DialogType.Dialog;
						break;
					default:
						item.dialogType = DialogType.Message;
						break;
				}
				item.content = r.WarningContent;
				if(r.__isset.icon){
					item.icon = r.Icon;
				}
				
				// Only types 2 and 7 go to the notice queue; TrumpetCountry and every other type
				// wait in items.
				if(r.Type == 2 || r.Type == 7) {
					this.appendNotice(item);
				}else{
					this.append(item);
				}
				
			}
		}
		}
		
		//eventReceiver applyFunctionName为接收的对象和函数名
		public void OpenDialog(string content,GameObject eventReceiver,string applyFunctionName,string cancelFunctionName)
		{
			// These overloads build a Dialog with request and confirm type 0 and carry the
			// receiver object and callback function names on the item for the dialog view.
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = 0;
			item.confirmType = 0;
			item.content = content;
			item.isChecked = false;
			item.eventReceiver = eventReceiver;
			item.applyFunctionName = applyFunctionName;
			item.cancelFunctionName = cancelFunctionName;
			
			this.append(item);
		}
		
		//eventReceiver applyFunctionName为接收的对象和函数名
		public void OpenDialog(string content,GameObject eventReceiver,string applyFunctionName,string cancelFunctionName,object eventValue)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = 0;
			item.confirmType = 0;
			item.content = content;
			item.isChecked = false;
			item.eventReceiver = eventReceiver;
			item.applyFunctionName = applyFunctionName;
			item.cancelFunctionName = cancelFunctionName;
			// eventValue is the only addition over the four-argument overload.
			item.eventValue = eventValue;
			
			this.append(item);
		}
	
		//eventReceiver applyFunctionName为接收的对象和函数名
		public void OpenDialog(string content,GameObject eventReceiver,string applyFunctionName,string cancelFunctionName,bool isNoCancel)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = 0;
			item.confirmType = 0;
			item.content = content;
			item.isChecked = false;
			item.eventReceiver = eventReceiver;
			item.applyFunctionName = applyFunctionName;
			item.cancelFunctionName = cancelFunctionName;
			// isNoCancel comes from the caller here; OpenConfirmDialog always sets it to true.
			item.isNoCancel = isNoCancel;
			
			this.append(item);
		}
		//无确认选项
		public void OpenDialog(string content)
		{
			// Plain dialog: not checked, request and confirm type 0.
			OpenDialog(content,false,0,0);
		}
		
		public void OpenDialog(string content,bool isCheck,byte requestType,byte type)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = requestType;
			item.confirmType = type;
			item.content = content;
			item.isChecked = isCheck;
			
			this.append(item);
		}
		
		//不允许修改confirmType
		public void OpenConfirmDialog(string content)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = 0;
			item.confirmType = 0;
			item.content = content;
			item.isChecked = false;
			item.isNoCancel = true;
			
			this.append(item);
		}
		
		public void OpenDialog(string content,bool isCheck,byte requestType,byte type,int uid)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = requestType;
			item.confirmType = type;
			item.content = content;
			item.isChecked = isCheck;
			item.uid = uid;

			this.append(item);
		}
		
		/// <summary>
		/// 打开系統消息对话框
		/// </summary>
		/// <param name="content">打开系統消息对话框.</param>
		/// <param name="isCheck">If set to <c>true</c> is check.</param>
		/// <param name="requestType">Request type.</param>
		/// <param name="type">Type.</param>
		/// <param name="uid">以实际的UID进行显示，-1表示系统消息.</param>
		/// <param name="isSystemMessage">If set to <c>true</c> is system message.</param>
		public void OpenDialog(string content,bool isCheck,byte requestType,byte type,int uid, bool isSystemMessage)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.requestType = requestType;
			item.confirmType = type;
			item.content = content;
			item.isChecked = isCheck;
			item.uid = uid;
			// IsSystemMessage makes pop open this item ahead of the sort order, replacing any open
			// dialog scene.
			item.IsSystemMessage = isSystemMessage;

			this.append(item);
		}
		
		
		public void OpenMessage(string content,string iconSpriteName = null){
			DialogItem item = new DialogItem();
			// Messages always auto-close; iconSpriteName may be null.
			item.isAutoClose = true;
			item.dialogType = DialogType.Message;
			item.content = content;
			item.icon = iconSpriteName;

			this.append(item);
		}

		public void LevelUp(DialogType dialogType,int level){
			DialogItem item = new DialogItem();
			item.dialogType = dialogType;
			// content holds the level as text only for PlayerLevelUp; other types are queued with
			// no content.
			if(dialogType == DialogType.PlayerLevelUp){
				item.content = Convert.ToString(level);
			}
			
			this.appendNotice(item);
		}

		public void SSS(DialogType dialogType,Thrift.Protocol.TBase response){
			DialogItem item = new DialogItem();
			item.dialogType = dialogType;
			item.response = response;
			
			// append sorts and pops again, so pop runs twice for this item.
			if(items.Count>1){
				items.Sort(SortByDialogType);
			}

			this.append(item);
			this.pop();
		}
		
		public void append(DialogItem item){
			// Contains uses the item's equality, so re-appending the same instance only re-sorts
			// and pops.
			if(!items.Contains(item)){
				items.Add(item);
			}
			if(items.Count>1){
				// List.Sort is not stable, so entries with the same DialogType may swap order.
				items.Sort(SortByDialogType);
			}
			
			this.pop();
		}
		
		public void pop(){
			//system message
			foreach (DialogItem item in items) {
				if(item.IsSystemMessage){
					SceneManager.Instance.RemoveScene(50001);
					SceneManager.Instance.RemoveScene(50002);
					DialogManageView messageScene = SceneManager.Instance.loadScene<DialogManageView> (50002);
					if (messageScene != null) {
						messageScene.OpenDialog (item);
					}
					items.Remove(item);
					break;
				}
			}

			// Ordinary items wait while IsSkipDialog is set, while a 50002 viewer exists, or
			// during loads other than types 1 and 2; each call takes only the head.
			if(items.Count > 0 && !SceneManager.Instance.IsSkipDialog)
			{
				if(SceneManager.Instance.getSceneViewer(50002) == null && ((!ISceneManager.Instance.IsLoading) || SceneManager.Instance.LoadingType == 1 || SceneManager.Instance.LoadingType == 2))
				{
					DialogItem item = items[0];
					items.RemoveAt(0);
					
					DialogManageView messageScene = SceneManager.Instance.loadScene<DialogManageView>(50002);
					if(messageScene != null){
						messageScene.OpenDialog(item);
					}
				}
			}

			// Flags SceneManager while such a load runs; ordinary queued items are left in place.
			if (ISceneManager.Instance.IsLoading && (SceneManager.Instance.LoadingType != 1 && SceneManager.Instance.LoadingType != 2)) {
				SceneManager.Instance.IsCallbackDialogManagerByLoaded = true;
			}
		}

		/// <summary>
		/// Same de-duplication and sorting as append, feeding popNotice.
		/// </summary>
		private void appendNotice(DialogItem item){
			if(!notices.Contains(item)){
				notices.Add(item);
			}
			if(notices.Count>1){
				notices.Sort(SortByDialogType);
			}
			
			this.popNotice();
		}

		public void popNotice(){
			if(notices.Count>0){
				if((!ISceneManager.Instance.IsLoading) || SceneManager.Instance.LoadingType == 1 || SceneManager.Instance.LoadingType == 2){
					DialogItem item = notices[0];
					// The head waits while noticeView is playing an item of the same DialogType,
					// and since only the head is checked it holds back everything behind it; any
					// other type opens even during play.
					if(!SceneManager.Instance.noticeView.IsPlay || (SceneManager.Instance.noticeView.IsPlay && !SceneManager.Instance.noticeView.IsFindDialogItemByType(item.dialogType))){
						notices.RemoveAt(0);
						SceneManager.Instance.noticeView.OpenDialog(item);
					}
				}
			}

			if (ISceneManager.Instance.IsLoading && (SceneManager.Instance.LoadingType != 1 && SceneManager.Instance.LoadingType != 2)) {
				SceneManager.Instance.IsCallbackDialogManagerByLoaded = true;
			}
		}

		
		/// <summary>
		/// Orders ascending by the DialogType enum values.
		/// </summary>
		private int SortByDialogType(DialogItem x, DialogItem y) {
			return x.dialogType.CompareTo(y.dialogType);
		}
	}

}
