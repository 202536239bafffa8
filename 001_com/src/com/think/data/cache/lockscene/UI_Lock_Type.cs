// The game's own lock kinds (missing from the first commit), written from their callers: the style a
// lock screen is opened with (LockSceneItem.Style), and type_net, the lock that the next server
// response releases (LockSceneManager.isUnlock).
namespace com.think.data.cache.lockscene
{
    public static class UI_Lock_Type
    {
        /// <summary>Scene switch with a progress bar (LockSceneItem.styleType.STYLE_SCENE).</summary>
        public const byte type_ui = 0;
        /// <summary>Waiting for the server (SceneManager.AddLockScene(seconds)).</summary>
        public const byte type_net = 1;
        /// <summary>Waiting for the world map (LockSceneItem.styleType.STYLE_WORLD_MAP).</summary>
        public const byte type_worldmap = 2;
    }
}
