// The game's own dungeon cache (missing from the first commit). Its one user only names it in a
// using alias and calls nothing on it.
namespace com.think.data.cache
{
    public class DungeonData
    {
    }
}
