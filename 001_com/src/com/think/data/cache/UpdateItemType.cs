// The game's own kinds of cache entry (missing from the first commit). The screens name the same
// entry in their own words; each name is an alias of the value its item class returns.
namespace com.think.data.cache
{
	public enum UpdateItemType
	{
		/// <summary>GeneralItem.</summary>
		UPDATE_ITEM_GENERAL = 1,
		GENERAL = UPDATE_ITEM_GENERAL,
		General = UPDATE_ITEM_GENERAL,
		general = UPDATE_ITEM_GENERAL,
		ITEM_GENERAL = UPDATE_ITEM_GENERAL,
		GENERAL_NORMAL = UPDATE_ITEM_GENERAL,

		/// <summary>GeneralAttribItem.</summary>
		UPDATE_ITEM_ATTRIB = 2,
		GENERALATTRI = UPDATE_ITEM_ATTRIB,

		/// <summary>TaskItem.</summary>
		TaskType = 3,
		TASK = TaskType,
		Task = TaskType,
		QUEST = TaskType,

		/// <summary>TaskInfoItem.</summary>
		TaskInfoType = 4,
		INFO = TaskInfoType,

		/// <summary>TaskNotifyItem.</summary>
		TaskNotifyType = 5,
		TASK_NOTIFY = TaskNotifyType,
		QuestNotify = TaskNotifyType,
		MAINTASK = TaskNotifyType,

		/// <summary>CDTimeItem.</summary>
		CD_TIME = 6,
		CD = CD_TIME,
		CDTIME = CD_TIME,
		CDTime = CD_TIME,
		CD_CYCLE = CD_TIME,

		/// <summary>PackageItem: a whole bag.</summary>
		PACKAGE = 7,
		ITEM_PACKAGE = PACKAGE,
		PACKAGE_ITEM = PACKAGE,
		BAG = PACKAGE,
		ITEM_NUM_RESET = PACKAGE,

		/// <summary>GoodsItem: one stack in a bag.</summary>
		GOODS = 8,
		ITEM_GOODS = GOODS,
		EQUIP = GOODS,
		GOODSBOX = GOODS,
		ITEM_NUM_RELOAD = GOODS,
	}
}
