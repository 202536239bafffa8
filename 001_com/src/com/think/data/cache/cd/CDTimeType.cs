// The game's own cool-down kinds (missing from the first commit): CDTimeResponse.Type, as in
// GameCache's CD_TYPE_* numbers.
namespace com.think.data.cache.cd
{
	public enum CDTimeType
	{
		ARENA = 11,
	}
}
