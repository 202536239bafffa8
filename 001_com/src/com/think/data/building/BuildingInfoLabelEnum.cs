// The game's own building screen labels (missing from the first commit): the index of each in
// BuildInfoViewScript.labels.
namespace com.think.data.building
{
    public enum BuildingInfoLabelEnum
    {
        LABEL_BUILD_DESCRIBE = 0,
        LABEL_NEED_UPGRADE = 1,
        LABEL_UPGRADE_CD_TIME = 2
    }
}
