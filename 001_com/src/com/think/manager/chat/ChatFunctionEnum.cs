// The game's own chat tabs (missing from the first commit), ChatView's function ids, whose last digit
// is the chat channel.
namespace com.think.manager.chat
{
    public enum ChatFunctionEnum
    {
        /// <summary>The friend panel (friend chats are types 6 and 7).</summary>
        CHAT_FRIEND = 1206
    }
}
