// The game's own quest states (missing from the first commit), TaskResponse.QuestState; the screens
// test 2 as a literal.
namespace com.think.data.cache.task
{
    public enum QuestState : byte
    {
        /// <summary>Done and can be handed in.</summary>
        COULD_FINISHED = 2
    }
}
