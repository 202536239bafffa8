// The game's own kinds of friend change (missing from the first commit), as the friend screens
// name them (they import this namespace, not com.think.data.cache).
namespace com.think.data.cache.friend
{
	public enum UpdateType
	{
		/// <summary>A player entered the list (for the friend list: was followed).</summary>
		ADD = 1,
		FIEND_TYPE_ADD_1 = ADD,
		FOLLOW = ADD,
		/// <summary>A player left the list.</summary>
		DELETE = 2,
		FIEND_TYPE_DEL_2 = DELETE,
		/// <summary>A player in the list changed (level, online).</summary>
		UPDATE = 3,
	}
}
