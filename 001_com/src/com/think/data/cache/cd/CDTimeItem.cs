// The game's own cool-down entry (missing from the first commit): one CDTimeResponse in
// CDTimeManager.
using com.think.messages;

namespace com.think.data.cache.cd
{
	public class CDTimeItem : IUpdateItem
	{
		public CDTimeResponse Response { get; set; }

		/// <summary>
		/// Shown in the main screen's cool-down list: true for the times the server sent, false
		/// for one the client started itself (CDTimeManager.UpdateCDTime).
		/// </summary>
		public bool IsInCdList { get; set; }

		/// <summary>
		/// The same cool-down: same type and id.
		/// </summary>
		public int CompareTo (object obj)
		{
			CDTimeItem item = obj as CDTimeItem;
			if (item != null && item.Response.Type == Response.Type && item.Response.Id == Response.Id) {
				return 0;
			}
			return -1;
		}

		public UpdateItemType GetUpdateItemType ()
		{
			return UpdateItemType.CD_TIME;
		}
	}
}
