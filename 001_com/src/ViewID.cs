// The game's own view ids kept in GameCache.Save_Function_Id (missing from the first commit).
public enum ViewID
{
    /// <summary>The dungeon map the tollgate returns to (SceneId.DungeonMapViewer).</summary>
    BarrierDungeonMapView = 50104
}
