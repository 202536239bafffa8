// The game's own chat-menu buttons (missing from the first commit), ChatMenuView's OnFunction keys.
namespace com.think.data.cache.player
{
    public enum ChatMenuEnum
    {
        CHAT_MENU_SEND_MSG = 1,
        CHAT_MENU_ADD_FD = 2,
        CHAT_MENU_ADD_BK = 3,
        CHAT_MENU_CHECK = 4,
        CHAT_MENU_LINK = 5
    }
}
