// The game's own country-war scene ids (missing from the first commit).
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public static class Scene_
{
    public const int s50110 = 50110;
    public const int s60901 = 60901;
    public const int s60903 = 60903;
    public const int s60904 = 60904;
    public const int s60905 = 60905;
    public const int s60906 = 60906;
    public const int s60907 = 60907;
    public const int s60908 = 60908;
    public const int s60909 = 60909;
}
