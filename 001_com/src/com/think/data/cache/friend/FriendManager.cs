// The game's own friend cache (missing from the first commit), written from its callers: the
// friend list and the black list the server sends, and each player's change after that, passed on
// to the screens that listen to that list.
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.friend
{
	public class FriendManager
	{
		public static readonly FriendManager instance = new FriendManager ();

		private readonly List<FriendResponse>[] lists = { new List<FriendResponse> (), new List<FriendResponse> () };
		private readonly List<IFriendUpdater> updaters = new List<IFriendUpdater> ();

		private FriendManager ()
		{
		}

		/// <summary>
		/// With getValueNow the updater is given its list at once (empty before the server sent it).
		/// </summary>
		public void regist (IFriendUpdater updater, bool getValueNow)
		{
			if (!updaters.Contains (updater)) {
				updaters.Add (updater);
				if (getValueNow) {
					updater.UpdateFriendList (lists [updater.getFriendType ()]);
				}
			}
		}

		public void unregist (IFriendUpdater updater)
		{
			updaters.Remove (updater);
		}

		/// <summary>
		/// A whole list: type 0 the friends, 1 the black list.
		/// </summary>
		public void InitFriendList (List<FriendResponse> list, int type)
		{
			lists [type] = list ?? new List<FriendResponse> ();
			foreach (IFriendUpdater updater in updaters.ToArray ()) {
				if (updater.getFriendType () == type) {
					updater.UpdateFriendList (lists [type]);
				}
			}
		}

		/// <summary>
		/// One player's state: FriendType 0 in the friend list, 1 in the black list, any other in
		/// neither. A player who changed list leaves the old one (DELETE) and enters the new one
		/// (ADD); one who stays is updated (UPDATE).
		/// </summary>
		public FriendResponse Response {
			set {
				for (int type = 0; type < lists.Length; type++) {
					int index = lists [type].FindIndex (f => f.User_id == value.User_id);
					if (index >= 0) {
						if (value.FriendType == type) {
							lists [type] [index] = value;
							Call (type, value, UpdateType.UPDATE);
							return;
						}
						lists [type].RemoveAt (index);
						Call (type, value, UpdateType.DELETE);
					}
				}
				if (value.FriendType >= 0 && value.FriendType < lists.Length) {
					lists [value.FriendType].Add (value);
					Call (value.FriendType, value, UpdateType.ADD);
				}
			}
		}

		private void Call (int type, FriendResponse response, UpdateType updateType)
		{
			foreach (IFriendUpdater updater in updaters.ToArray ()) {
				if (updater.getFriendType () == type) {
					updater.UpdateFriend (response, updateType);
				}
			}
		}

		/// <summary>How many players the player follows.</summary>
		public int FriendNum {
			get { return lists [(int)FriendType.FIEND_TYPE_FRIEND].Count; }
		}

		/// <summary>The followed player with that id, or null.</summary>
		public FriendResponse GetFriendByUserId (int userId)
		{
			return lists [(int)FriendType.FIEND_TYPE_FRIEND].Find (f => f.User_id == userId);
		}
	}
}
