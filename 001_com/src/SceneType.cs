// The game's own turntable-ranking and donation scene ids (missing from the first commit).
// Each number is the one the scripts' own literals give the screen; names without one got a
// number from the 80001 block. Resources/Config/Scene.txt gives each its view.
public enum SceneType
{
    TurntableRank = 80052,
    CountryDonation = 80058
}
