// The game's own listener of a data cache (missing from the first commit), written from the
// screens that implement it.
using System.Collections.Generic;

namespace com.think.data.cache
{
	public interface IUpdater
	{
		void UpdateItem (IUpdateItem item, UpdateType type);

		void UpdateItemList (List<IUpdateItem> items);
	}
}
