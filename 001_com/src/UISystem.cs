// The game's own cross-server battle ids (missing from the first commit): scene ids (numbers the
// scripts' literals give, or from the 80001 block) and component ids (72054 on, beside the battle
// log list 72053). Resources/Config/Scene.txt and Component.txt give each its view.
public static class UISystem
{
    // scenes
    public const int BATTLECROSS = 80057;
    public const int BATTLECROSSFIGHTTABLE = SceneId.BattleCrossFightTableView;
    public const int BATTLECROSSRECORDSELF = SceneId.BattleCrossRecordSelf;
    public const int HELP = 60061;
    public const int PLAYERVIEWERINFORMATION = SceneId.PlayerViewer;
    // components
    public const int BATTLECROSSFIGHTTABLELIST_ONE = 72054;
    public const int BATTLECROSSFIGHTTABLELIST_TWO = 72055;
    public const int BATTLECROSSFIGHTTABLELIST_FOUR = 72056;
    public const int BATTLECROSSFIGHTTABLELIST_EIGHT = 72057;
    public const int BATTLECROSSKINGRIGHTLOG = 72058;
    public const int BATTLECROSSSELFLOG = 72059;
    public const int BATTLECROSSENEMERECORDTOP = 72060;
}
