// The game's own inheritance attribute rows (missing from the first commit): the index of each row
// in InheritanceGeneralAttribute's label arrays.
namespace com.think.data.cache.general
{
    public enum GeneralPropertyEnum
    {
        Level = 0,
        Power = 1,
        Skill = 2,
        Magic = 3,
        Peirasmos = 4
    }
}
