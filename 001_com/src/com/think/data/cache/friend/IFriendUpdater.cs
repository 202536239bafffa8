// The game's own listener of FriendManager (missing from the first commit), written from the
// screens that implement it: each hears the list getFriendType names.
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.friend
{
	public interface IFriendUpdater
	{
		byte getFriendType ();

		void UpdateFriend (FriendResponse response, UpdateType type);

		void UpdateFriendList (List<FriendResponse> lists);
	}
}
