// The game's own secret-skill set (missing from the first commit): the items of one specialty
// (RuleManager.GetMiJiList), the arrays running in step, one entry per item.
namespace com.think.data.cache.package
{
	public class MiJiItem
	{
		/// <summary>The specialty, from 1.</summary>
		public int miji_type;
		public int[] ids;
		public string[] iconName;
		public string[] miji_name;
		/// <summary>The dungeon progress each item needs.</summary>
		public int[] miji_use_lv;
		public string[] miji_use_lv_name;
		/// <summary>What buying one is sent with.</summary>
		public int[] miji_instanceID;
		public int[] miji_consume;
		/// <summary>The name of what it is bought with.</summary>
		public string miji_resourse;
	}
}
