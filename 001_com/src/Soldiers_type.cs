// The game's own soldier types (missing from the first commit), GeneralResponse.Soldiers_type; the
// two that carry the other weapon (PackageViewScript tests 5 and 6).
public enum Soldiers_type : byte
{
    CAVALRY = 5,
    CROSSBOWMAN = 6
}
