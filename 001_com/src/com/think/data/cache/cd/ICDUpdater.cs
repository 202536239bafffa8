// The game's own listener of CDTimeManager (missing from the first commit); SceneViewer registers a
// screen that implements it.
namespace com.think.data.cache.cd
{
	public interface ICDUpdater : IUpdater
	{
	}
}
