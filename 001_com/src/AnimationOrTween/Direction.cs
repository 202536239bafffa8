/*
 * Three small enums: Direction and DisableCondition share the signed values -1, 0 and 1, and
 * EnableCondition has two flags.
 */
namespace AnimationOrTween
{
	public enum Direction : int
	{
	    Reverse = -1,

	    Toggle = 0,

	    Forward = 1,
	}
}

namespace AnimationOrTween
{
	public enum DisableCondition : int
	{
		DisableAfterReverse = -1,

		DoNotDisable = 0,

		DisableAfterForward = 1,
	}
}

namespace AnimationOrTween
{
	public enum EnableCondition : int
	{
	    DoNothing = 0,

	    EnableThenPlay = 1,
	}
}
