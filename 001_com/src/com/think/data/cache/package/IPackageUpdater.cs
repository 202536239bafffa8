// The game's own listener of PackageManager (missing from the first commit); SceneViewer registers
// a screen that implements it.
namespace com.think.data.cache.package
{
	public interface IPackageUpdater : IUpdater
	{
	}
}
