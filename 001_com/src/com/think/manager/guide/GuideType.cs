// The game's own control states a screen asks GuideManager.setFunctionState for (missing from the
// first commit); the numbers are FunctionNotify's states.
namespace com.think.manager.guide
{
	public static class GuideType
	{
		/// <summary>Usable and lit: the control asks to be pressed.</summary>
		public const byte Press = 3;
	}
}
