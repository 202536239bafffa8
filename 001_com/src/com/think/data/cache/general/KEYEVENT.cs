// The game's own recruit-screen buttons (missing from the first commit), GeneralRecruitViewScript's
// GeneralsOperation keys.
namespace com.think.data.cache.general
{
    public enum KEYEVENT
    {
        BACK = 1,
        /// <summary>开始点将: turns the cards.</summary>
        START = 2,
        /// <summary>刷新武将: new candidates for jade.</summary>
        YUSHI = 3,
        /// <summary>一键加入: takes the chosen one.</summary>
        YIKEJIAN = 4
    }
}
