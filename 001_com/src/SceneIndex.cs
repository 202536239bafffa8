// The game's own general, dungeon-room and player scene ids (missing from the first commit).
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public static class SceneIndex
{
    public const int GENERAL_ATTRIBUTE = 60038;
    public const int PERSIONSDUNGEON = 80043;
    public const int Player = 60085;
}
