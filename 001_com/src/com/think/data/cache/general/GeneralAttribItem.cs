/*
 * Carries a general id and a list of formatted attribute-change strings, published as an
 * attribute-type update item. Its comparison returns 0 for any argument.
 */
using System;
using System.Collections.Generic;

namespace com.think.data.cache.general
{
	public class GeneralAttribItem : IUpdateItem
	{
		public List<String>	propertyName				{ get; set; }
		public int			GeneralId					{ get; set; }

		public GeneralAttribItem ()
		{
		}

		#region IUpdateItem implementation
		
		public int CompareTo (object obj)
		{
			return 0;
		}

		public UpdateItemType GetUpdateItemType ()
		{
			return UpdateItemType.UPDATE_ITEM_ATTRIB;
		}

		#endregion
	}
}
