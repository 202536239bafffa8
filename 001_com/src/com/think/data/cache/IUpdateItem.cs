// The game's own entry of a data cache (missing from the first commit), written from its
// implementers: CompareTo returns 0 for the same entry (same id), which IManager uses to find it.
namespace com.think.data.cache
{
	public interface IUpdateItem : System.IComparable
	{
		UpdateItemType GetUpdateItemType ();
	}
}
