// The game's own pushed-message box (missing from the first commit), written from its callers:
// responseParser hands it the short messages and the function hints. It keeps each message until a
// screen removes it, gives a listener of that type the kept ones when it registers and each new
// one after. Function hints show one at a time as an AITipViewer, which calls callback when it
// closes.
using System.Collections.Generic;
using Thrift.Protocol;
using UnityEngine;

namespace com.think.manager.message
{
	public class MessageManager
	{
		public static readonly MessageManager instance = new MessageManager ();

		private const string TIP_PREFAB = "Prefabs/AITipViewer";

		private readonly List<MessageItem> messages = new List<MessageItem> ();
		private readonly List<MessageListener> listeners = new List<MessageListener> ();
		/// <summary>The function hint on screen, null when none.</summary>
		private MessageItem shownTip;

		private MessageManager ()
		{
		}

		public void regist (MessageListener listener)
		{
			if (!listeners.Contains (listener)) {
				listeners.Add (listener);
				foreach (MessageItem item in messages.ToArray ()) {
					if (item.msgType == listener.getMessageType ()) {
						listener.OnMessage (item);
					}
				}
			}
		}

		public void unregist (MessageListener listener)
		{
			listeners.Remove (listener);
		}

		public void acceptMessage (MessageType type, List<TBase> list)
		{
			foreach (TBase message in list) {
				acceptMessage (type, message);
			}
		}

		public void acceptMessage (MessageType type, TBase message)
		{
			MessageItem item = new MessageItem { msgType = type, message = message };
			messages.Add (item);
			foreach (MessageListener listener in listeners.ToArray ()) {
				if (listener.getMessageType () == type) {
					listener.OnMessage (item);
				}
			}
			if (type == MessageType.FUNCTION && shownTip == null) {
				callback ();
			}
		}

		public void removeMessage (MessageItem item)
		{
			messages.Remove (item);
		}

		/// <summary>
		/// The hint on screen closed: the next kept one is shown.
		/// </summary>
		public void callback ()
		{
			shownTip = messages.Find (m => m.msgType == MessageType.FUNCTION);
			if (shownTip == null) {
				return;
			}
			Object prefab = Resources.Load (TIP_PREFAB);
			if (prefab == null) {
				// Nothing to show it with: the hint is dropped.
				messages.Remove (shownTip);
				callback ();
				return;
			}
			GameObject go = Utils.getInst (SceneManager.Instance.root.gameObject, prefab);
			go.GetComponent<AITipViewer> ().Message = shownTip;
		}
	}
}
