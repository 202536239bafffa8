// The game's own fight result GuideManager.setGeneralId is told (missing from the first commit).
namespace com.think.manager.guide
{
	public enum GuideGeneralResult : byte
	{
		Success = 1,
		Fail = 2,
	}
}
