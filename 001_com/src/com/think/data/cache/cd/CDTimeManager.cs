// The game's own cool-down cache (missing from the first commit), written from its callers: it
// keeps the times the responses bring, counts them down each second (SecondUpdater) and tells its
// listeners; the tick that reaches 0 is the one that says the cool-down is over.
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.cd
{
	public class CDTimeManager : IManager, ISecondUpdate
	{
		public static readonly CDTimeManager instance = new CDTimeManager ();

		private CDTimeManager ()
		{
		}

		/// <summary>
		/// The whole list from the server replaces the cached one.
		/// </summary>
		public void InitCdTimeList (CDTimeListResponse response)
		{
			List<IUpdateItem> list = new List<IUpdateItem> ();
			if (response.CdTimeList != null) {
				foreach (CDTimeResponse cd in response.CdTimeList) {
					list.Add (new CDTimeItem { Response = cd, IsInCdList = true });
				}
			}
			Init (list);
		}

		/// <summary>
		/// One time from the server: replaces the entry of the same type and id (UPDATE), or is
		/// added (ADD). Responses that carry no time pass null.
		/// </summary>
		public void UpdateCDTimeResponse (CDTimeResponse response)
		{
			if (response != null) {
				Update (new CDTimeItem { Response = response, IsInCdList = true });
			}
		}

		/// <summary>
		/// Restarts the first cool-down of that type with the given seconds, or starts a new one the
		/// client keeps itself.
		/// </summary>
		public void UpdateCDTime (byte type, int cdTime)
		{
			CDTimeItem item = GetItemByType (type);
			if (item == null) {
				CDTimeResponse response = new CDTimeResponse { Type = type, CdTime = cdTime, IsCanUse = cdTime <= 0 };
				Add (new CDTimeItem { Response = response });
			} else {
				item.Response.CdTime = cdTime;
				item.Response.IsCanUse = cdTime <= 0;
				CallUpdate (item, UpdateType.UPDATE);
			}
		}

		/// <summary>
		/// The first cool-down of that type, or null.
		/// </summary>
		public CDTimeResponse GetCDTimeResponseByType (int type)
		{
			CDTimeItem item = GetItemByType (type);
			return item == null ? null : item.Response;
		}

		/// <summary>
		/// True when no cool-down of that type runs: none known, ended, or one the server allows.
		/// </summary>
		public bool CanUseCDTimeByType (int type)
		{
			CDTimeResponse response = GetCDTimeResponseByType (type);
			return response == null || response.CdTime <= 0 || response.IsCanUse;
		}

		private CDTimeItem GetItemByType (int type)
		{
			foreach (IUpdateItem item in items) {
				CDTimeItem cd = item as CDTimeItem;
				if (cd.Response.Type == type) {
					return cd;
				}
			}
			return null;
		}

		/// <summary>
		/// One second less on every running cool-down, each sent as UPDATE; at 0 it becomes usable.
		/// </summary>
		public void OnUpdate ()
		{
			foreach (IUpdateItem item in items.ToArray ()) {
				CDTimeResponse response = (item as CDTimeItem).Response;
				if (response.CdTime > 0) {
					response.CdTime--;
					if (response.CdTime == 0) {
						response.IsCanUse = true;
					}
					CallUpdate (item, UpdateType.UPDATE);
				}
			}
		}
	}
}
