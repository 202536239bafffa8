// The game's own version-check role (missing from the first commit): VersionController implements
// it, and no script calls anything through it.
namespace com.think.manager
{
    public interface IVersionControl
    {
    }
}
