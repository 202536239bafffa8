// The game's own mark of a screen that shows the attribute changes GeneralManager sends as
// GeneralAttribItem (missing from the first commit).
namespace com.think.data.cache.general
{
	public interface IGeneralAttriUpdater : IUpdater
	{
	}
}
