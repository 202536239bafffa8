// The game's own PlayerBagRequest types (missing from the first commit); the scripts send 0 (a
// general's equipment) and 1 (the whole bag) as literals.
namespace com.think.data.cache.package
{
    public enum EPackOperationType : byte
    {
        PERSONAL = 1
    }
}
