// The game's own friend lists (missing from the first commit): IFriendUpdater.getFriendType and
// FriendManager.InitFriendList's type.
namespace com.think.data.cache.friend
{
	public enum FriendType : byte
	{
		/// <summary>The players one follows.</summary>
		FIEND_TYPE_FRIEND = 0,
		FIEND_TYPE_BLACK = 1,
	}
}
