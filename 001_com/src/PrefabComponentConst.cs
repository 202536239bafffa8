// The game's own prefab ids of the login panels, lock screens and a few scenes (missing from the
// first commit). Scene ids are those of the same screens in SceneId; component ids (1001 on) are
// numbers no script gives, except the general star 8106 that the recruit scripts load.
public static class PrefabComponentConst
{
    // scenes
    public const int PREFAB_HELP_COMMON = 60054;
    public const int PREFAB_SERVER_VIEW_ID = SceneId.ServerListViewer;
    public const int PREFAB_PLAYER_VIEW_ID = SceneId.CreatePlayerView;
    // login panels (LoginManagerScript)
    public const int PREFAB_START_GAME_ID = 1001;
    public const int PREFAB_AT_LOGIN_ID = 1002;
    public const int PREFAB_REGRISTRATION_ID = 1003;
    public const int PREFAB_MODIFY_PASSWORD_ID = 1004;
    public const int PREFAB_FASET_TO_LOGIN_ID = 1005;
    public const int PREFAB_XIAOMI_91_ID = 1006;
    public const int PREFAB_ENTER_GAME_ID = 1007;
    // lock screens (LoadingTypeViewer), by LockSceneItem.styleType
    public const int PREFAB_LOCKSCENE_SCENE_ID = 1101;
    public const int PREFAB_LOCKSCENE_REFRESH_ID = 1102;
    public const int PREFAB_LOCKSCENE_CAMPBATTLE_ID = 1103;
    public const int PREFAB_LOCKSCENE_CAMPWAR_ID = 1104;
    public const int PREFAB_LOCKSCENE_CAMPWEEK_ID = 1105;
    public const int PREFAB_GENERAL_STAR_ID = 8106;
}
