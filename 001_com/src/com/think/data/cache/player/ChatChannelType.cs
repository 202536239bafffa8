// The game's own chat channels (missing from the first commit), ChatRequest.ChatType; a chat
// function id ends in its channel (ChatView: 1203 is channel 3).
namespace com.think.data.cache.player
{
    public enum ChatChannelType
    {
        /// <summary>世界: the world channel, which also shows type 5 (ChatManager).</summary>
        CHAT_CHANNEL_S = 1
    }
}
