// The game's own FriendsRequest.ReqType values (missing from the first commit), named in the
// message namespace as the friend screens use them; the number ends each name.
namespace com.think.messages
{
	public enum FriendRequestType : byte
	{
		VALUE_ADD_FRIEND_3 = 3,
		/// <summary>Takes a player off the black list.</summary>
		VALUE_DEL_FRIEND_8 = 8,
		/// <summary>Stops following a player.</summary>
		VALUE_DEL_FRIEND_9 = 9,
		VALUE_BLACK_10 = 10,
	}
}
