using UnityEngine;
namespace com.think.manager.chat
{
    ///<summary> 
    ///the chatUpdater interface
    ///</summary>
    public interface IChatUpdater
    {
        ///<summary> Gets the chat type.</summary>
        /// <returns>The chat type. </returns>
        byte getChatType();
        ///<summary>Updates the chat. </summary>
        ///<param name="response">the chat response </param>
        void UpdateChat(messages.ChatResponse response);

    }
}
