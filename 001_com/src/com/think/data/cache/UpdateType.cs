// The game's own kinds of cache change (missing from the first commit). The screens name the same
// three changes in their own words; each name is an alias of one of the three values.
namespace com.think.data.cache
{
	public enum UpdateType
	{
		/// <summary>An entry came (IManager.Add).</summary>
		ADD = 1,
		ADDED = ADD,
		Insert = ADD,
		UT_CREATE = ADD,

		/// <summary>An entry went (IManager.Remove).</summary>
		DELETE = 2,
		Delete = DELETE,
		REMOVE = DELETE,
		REMOVED = DELETE,
		Remove = DELETE,
		UT_DELETE = DELETE,

		/// <summary>An entry changed in place; TaskManager sends its info and notice this way too.</summary>
		UPDATE = 3,
		Update = UPDATE,
		update = UPDATE,
		UT_UPDATE = UPDATE,
		UPDATE_ITEM = UPDATE,
		EDIT = UPDATE,
		MODIFY = UPDATE,
		CHANGE = UPDATE,
		changed = UPDATE,
		SELECTED = UPDATE,
		PACKAGE_ITEM_UPDATE = UPDATE,
		responseProperty = UPDATE,
		Create = UPDATE,
		QUEST = UPDATE,
	}
}
