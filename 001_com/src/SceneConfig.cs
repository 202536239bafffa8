// The game's own shop and first-general scene ids (missing from the first commit).
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public static class SceneConfig
{
    public const int SCENE_60123 = 60123;
    public const int SCENE_60228 = 60228;
    public const int SCENE_60305 = 60305;
}
