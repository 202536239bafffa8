// The game's own base of the data caches (missing from the first commit), written from its
// callers: GeneralManager, TaskManager, PackageManager and CDTimeManager keep their items here
// and tell the registered screens what changed.
using System.Collections.Generic;

namespace com.think.data.cache
{
	public abstract class IManager
	{
		protected List<IUpdateItem> items = new List<IUpdateItem> ();
		protected List<IUpdater> listeners = new List<IUpdater> ();

		/// <summary>
		/// A new listener is given the whole list at once; registering twice does nothing.
		/// </summary>
		public virtual void regist (IUpdater listener)
		{
			if (listener != null && !listeners.Contains (listener)) {
				listeners.Add (listener);
				listener.UpdateItemList (items);
			}
		}

		public virtual void unregist (IUpdater listener)
		{
			listeners.Remove (listener);
		}

		/// <summary>
		/// Replaces every item and sends the new list to all listeners.
		/// </summary>
		protected void Init (List<IUpdateItem> list)
		{
			items = list;
			CallUpdateAll ();
		}

		protected void Add (IUpdateItem item)
		{
			items.Add (item);
			CallUpdate (item, UpdateType.ADD);
		}

		/// <summary>
		/// Replaces the item of the same kind that compares equal, or adds it when there is none.
		/// </summary>
		protected void Update (IUpdateItem item)
		{
			int index = IndexOf (item);
			if (index < 0) {
				Add (item);
			} else {
				items [index] = item;
				CallUpdate (item, UpdateType.UPDATE);
			}
		}

		/// <summary>
		/// The argument may be a new wrapper: the stored item that compares equal is removed and
		/// sent to the listeners.
		/// </summary>
		protected void Remove (IUpdateItem item)
		{
			int index = IndexOf (item);
			if (index >= 0) {
				IUpdateItem removed = items [index];
				items.RemoveAt (index);
				CallUpdate (removed, UpdateType.DELETE);
			}
		}

		private int IndexOf (IUpdateItem item)
		{
			for (int i = 0; i < items.Count; i++) {
				if (items [i].GetUpdateItemType () == item.GetUpdateItemType () && items [i].CompareTo (item) == 0) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A null item (one not received yet) is not sent. Listeners may unregister while called.
		/// </summary>
		protected void CallUpdate (IUpdateItem item, UpdateType type)
		{
			if (item == null) {
				return;
			}
			foreach (IUpdater listener in listeners.ToArray ()) {
				listener.UpdateItem (item, type);
			}
		}

		protected virtual void CallUpdateAll ()
		{
			foreach (IUpdater listener in listeners.ToArray ()) {
				listener.UpdateItemList (items);
			}
		}
	}
}
