/*
 * Wraps one GeneralResponse as a general-type update item. Both comparison overloads test only
 * General_id and return 0 on a match and -1 otherwise, so they express equality, not ordering.
 */
using com.think.messages;

namespace com.think.data.cache.general
{
	public class GeneralItem : IUpdateItem
	{
		public GeneralResponse	Response				{ get; set; }
		
		public GeneralItem ()
		{
		}
		
		#region IUpdateItem implementation
		
		public int CompareTo (object obj)
		{
			// obj must be a GeneralItem with a Response. Any other argument makes item null, and
			// the next line then throws.
			GeneralItem item = obj as GeneralItem;
			if (this.Response.General_id == item.Response.General_id)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}
		
		public int CompareTo (int id)
		{
			if (this.Response.General_id == id)
			{
				return 0;
			}
			return -1;
		}
		public UpdateItemType GetUpdateItemType ()
		{
			return UpdateItemType.UPDATE_ITEM_GENERAL;
		}
		
		#endregion
	}
}
