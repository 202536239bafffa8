// The game's own adviser and sign-in scene ids (missing from the first commit).
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public static class LogicLevel
{
    public const int ADVISER = 60221;
    public const int ADVISERINFOMATION = 80056;
    public const int ADVISERSHOW = 60225;
    public const int QIANDAO = 80044;
}
