// The game's own listener of TaskManager (missing from the first commit); SceneViewer registers a
// screen that implements it.
namespace com.think.data.cache.task
{
	public interface ITaskUpdater : IUpdater
	{
	}
}
