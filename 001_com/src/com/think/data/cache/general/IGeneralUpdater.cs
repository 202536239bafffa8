// The game's own listener of GeneralManager (missing from the first commit); SceneViewer registers
// a screen that implements it.
namespace com.think.data.cache.general
{
	public interface IGeneralUpdater : IUpdater
	{
	}
}
