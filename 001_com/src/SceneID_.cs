// The game's own arena and tollgate scene ids (missing from the first commit); the file name differs
// from SceneId.cs by more than case, which the build and some file systems ignore.
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public static class SceneID
{
    public const int Arena_HeroesListView = 80025;
    public const int Arena_RelationMapView = 50102;
    public const int DUNGEON_TOLLGATE = 80049;
}
