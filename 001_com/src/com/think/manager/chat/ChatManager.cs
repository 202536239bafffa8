/*
 * Holds chat messages in memory and forwards each incoming one to registered IChatUpdater
 * listeners according to chat type. Friend chats (types 6 and 7) are grouped by the other user,
 * who is also marked as having unread messages. Other types go to a shared rolling buffer.
 * RemoveFriendChat trims a friend's history and moves older lines into a pending list. Once that
 * list is big enough, it is appended to a per-user JSON file under persistentDataPath/ChatLogs,
 * and AllFriendChatLogSave writes out everything left.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.manager.chat;
using com.think.messages;
using LitJson;
using System.IO;
using com.think.data.cache.player;

namespace com.think.manager.chat
{
    public class ChatManager
    {
        public static readonly ChatManager instance = new ChatManager();

        /// <summary>
        /// Non-friend chats in arrival order; getItems replays them to new listeners.
        /// </summary>
        private List<ChatResponse> items_Other = new List<ChatResponse>();
        /// <summary>
        /// Friend ids with unread chats; an id is added once and removed by RemoveFriendChat.
        /// </summary>
        private List<int> items_Friend = new List<int>();
        private List<IChatUpdater> updaters = new List<IChatUpdater>();

        private int MAX_OTHER_CHAT_NUM = 100;
        private int MAX_FRIEND_CHAT_NUM = 20;
        /// <summary>
        /// Live per-friend history keyed by the other user's id; oldFriendChats holds lines trimmed
        /// from it that wait to be written to the log file.
        /// </summary>
        Dictionary<int, List<ChatResponse>> friendChats = new Dictionary<int, List<ChatResponse>>();
        Dictionary<int, List<ChatResponse>> oldFriendChats = new Dictionary<int, List<ChatResponse>>();

        private ChatManager()
        {

        }

        private static readonly string TAG_CONTTEXT = "chatCont";
        private static readonly string TAG_TIME = "chatTime";


        /// <summary>
        /// A new listener with getValueNow is replayed the buffered non-friend chats matching its
        /// type; friend chats are never in that buffer, so they are not replayed here.
        /// </summary>
        public void regist(IChatUpdater _updater, bool getValueNow)
        {
            if (!updaters.Contains(_updater))
            {
                updaters.Add(_updater);

                if (getValueNow)
                {
                    List<ChatResponse> items = getItems(_updater.getChatType());
                    if (items != null && items.Count > 0)
                    {
                        foreach (ChatResponse v in items)
                        {
                            _updater.UpdateChat(v);
                        }
                    }
                }

            }
        }

        public void unregist(IChatUpdater _updater)
        {
            if (updaters.Contains(_updater))
            {
                updaters.Remove(_updater);
            }

        }

        public ChatResponse Response
        {
            set
            {

                ChatResponse chat = value;

                // Friend chats are keyed by the other party. E.g. player 10 sending to 22 and 22
                // sending to 10 both file under 22.
                if (chat.ChatType == 6 || chat.ChatType == 7)
                {
                    bool isHas = false;
                    int friend_id = chat.User_id == PlayerManager.instance.Player_UserId ? chat.To_user_id : chat.User_id;
                    foreach (int v in items_Friend)
                    {
                        if (v == friend_id)
                        {
                            isHas = true;
                            break;
                        }
                    }

                    if (!isHas)
                    {
                        items_Friend.Add(friend_id);
                    }
                    AddCaCheChat(chat);
                }
                else
                {
                    // One entry is dropped before adding only once the count exceeds
                    // MAX_OTHER_CHAT_NUM, so the buffer holds at most 101 chats.
                    if (items_Other.Count > MAX_OTHER_CHAT_NUM)
                    {
                        items_Other.RemoveAt(0);
                    }
                    items_Other.Add(chat);
                }

                // Live dispatch uses isValidChatType2, where listener type 127 receives every
                // chat.
                foreach (IChatUpdater v in updaters)
                {
                    if (isValidChatType2(v.getChatType(), chat))
                    {
                        v.UpdateChat(chat);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached list itself, so callers see later additions; returns null when the
        /// friend has no lines.
        /// </summary>
        public List<ChatResponse> friendCacheChats(int userId)
        {
            List<ChatResponse> friendCacheChatResponse = null;
            friendChats.TryGetValue(userId, out friendCacheChatResponse);
            if (friendCacheChatResponse != null && friendCacheChatResponse.Count > 0)
            {
                return friendCacheChatResponse;
            }

            return null;
        }

        public bool IsHasUnreadChatsByFriendId(int userId)
        {
            int index = items_Friend.IndexOf(userId);
            return index == -1 ? false : true;
        }

        /// <summary>
        /// Clears the unread mark. When the friend has more than MAX_FRIEND_CHAT_NUM lines, the
        /// oldest move into the pending list until 20 remain, and the pending list is written to
        /// the log file once it reaches 20. E.g. 35 cached lines with 7 already pending move 15,
        /// making 22, which are written and cleared.
        /// </summary>
        public void RemoveFriendChat(int userId)
        {
            if (items_Friend != null)
                items_Friend.Remove(userId);

            List<ChatResponse> friendCacheChatResponse = null;

            if (friendChats.TryGetValue(userId, out friendCacheChatResponse) && friendCacheChatResponse.Count > MAX_FRIEND_CHAT_NUM)
            {
                List<ChatResponse> saveList = null;
                if (!oldFriendChats.TryGetValue(userId, out saveList))
                {
                    saveList = new List<ChatResponse>();
                }

                while (friendCacheChatResponse.Count > MAX_FRIEND_CHAT_NUM)
                {
                    saveList.Add(friendCacheChatResponse[0]);
                    friendCacheChatResponse.RemoveAt(0);
                }

                if (saveList.Count >= MAX_FRIEND_CHAT_NUM)
                {
                    InputLi(userId, saveList);
                    saveList.Clear();
                    oldFriendChats.Remove(userId);
                }
                else
                {
                    oldFriendChats[userId] = saveList;
                }
            }
        }

        /// <summary>
        /// For each friend, pending lines are written before live ones, so older lines come first
        /// in the file; both caches are then emptied, while unread marks stay.
        /// </summary>
        public void AllFriendChatLogSave()
        {
            foreach (int key in oldFriendChats.Keys)
            {
                InputLi(key, oldFriendChats[key]);
            }
            oldFriendChats.Clear();
            foreach (int key in friendChats.Keys)
            {
                InputLi(key, friendChats[key]);
            }
            friendChats.Clear();
        }

        /// <summary>
        /// Creates the friend's list on the first message; lists grow until RemoveFriendChat trims
        /// them.
        /// </summary>
        private void AddCaCheChat(ChatResponse response)
        {
            List<ChatResponse> friendCacheChatResponse = null;
            int friend_id = response.User_id == PlayerManager.instance.Player_UserId ? response.To_user_id : response.User_id;
            if (friendChats.TryGetValue(friend_id, out friendCacheChatResponse))
            {
                friendCacheChatResponse.Add(response);
                friendChats[friend_id] = friendCacheChatResponse;
            }
            else
            {
                friendCacheChatResponse = new List<ChatResponse>();
                friendCacheChatResponse.Add(response);
                friendChats.Add(friend_id, friendCacheChatResponse);
            }
        }

        public List<ChatResponse> getItems(byte type)
        {
            List<ChatResponse> items = new List<ChatResponse>();

            foreach (ChatResponse v in items_Other)
            {
                if (isValidChatType(type, v))
                {
                    items.Add(v);
                }
            }

            return items;
        }

        public List<ChatResponse> getItemByUserId(int user_id)
        {
            List<ChatResponse> items = null;
            friendChats.TryGetValue(user_id, out items);
            return items;
        }

        /// <summary>
        /// Dispatch filter for live messages: exact type, 127 for all, and a type-6 listener also
        /// gets type 7.
        /// </summary>
        private bool isValidChatType2(byte chatType, ChatResponse response)
        {
            return (chatType == 6 && response.ChatType == 7) || chatType == 127 || chatType == response.ChatType;
        }

        /// <summary>
        /// Replay filter for the shared buffer: exact type, type 6 also takes 7, and type 1 also
        /// takes 5.
        /// </summary>
        private bool isValidChatType(byte chatType, ChatResponse response)
        {
            return (chatType == 6 && response.ChatType == 7) || chatType == response.ChatType || (chatType == 1 && response.ChatType == 5);
        }

        /// <summary>
        /// Property names match TAG_CONTTEXT and TAG_TIME, so stored files read back through
        /// serialize.
        /// </summary>
        public class ChatLog
        {
            public string chatCont { get; set; }
            public string chatTime { get; set; }
        }

        /// <summary>
        /// Appends chats to ChatLog-&lt;userID&gt;.txt: the existing file is read, parsed and
        /// deleted, the new lines go after its entries, and the whole list is written back as one
        /// JSON array.
        /// </summary>
        private void InputLi(int userID, List<ChatResponse> chatList)
        {
            string path = Application.persistentDataPath + "/ChatLogs";
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            if (!dirInfo.Exists)
            {
                Directory.CreateDirectory(path);
            }

            string savePath = path + "/ChatLog-" + userID + ".txt";

            List<ChatLog> chatLogs = null;

            if (File.Exists(savePath))
            {
                StreamReader sr = File.OpenText(savePath);
                string text = sr.ReadToEnd();
                sr.Close();
                sr = null;
                chatLogs = serialize(text);
                File.Delete(savePath);
            }

            if (chatLogs == null)
                chatLogs = new List<ChatLog>();

            foreach (ChatResponse chat in chatList)
            {
                ChatLog chatLog = new ChatLog();
                chatLog.chatCont = chat.Content;
                chatLog.chatTime = Utils.GetDataByLong(chat.ChatTime);

                chatLogs.Add(chatLog);
            }

            string json = deserialize(chatLogs);
            if (!string.IsNullOrEmpty(json))
            {
                StreamWriter writer = File.CreateText(savePath);
                writer.Write(json);
                writer.Close();
            }
        }

        /// <summary>
        /// Both keys are required; a missing one is logged and the null result makes the caller
        /// skip the entry.
        /// </summary>
        private ChatLog serialize(JsonData jd)
        {
            try
            {
                string chatCont = jd[TAG_CONTTEXT].ToString();
                string chatTime = jd[TAG_TIME].ToString();
                return new ChatLog()
                {
                    chatCont = chatCont,
                    chatTime = chatTime
                };
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return null;
        }

        private string deserialize(List<ChatLog> items)
        {
            try
            {
                string json = JsonMapper.ToJson(items);
                return json;
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Unreadable entries are skipped; a parse error or non-array root gives an empty list.
        /// </summary>
        private List<ChatLog> serialize(string text)
        {
            List<ChatLog> items = new List<ChatLog>();
            try
            {
                JsonData root = JsonMapper.ToObject(text);
                if (root.IsArray)
                {
                    int count = root.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ChatLog item = serialize(root[i]);
                        if (item != null)
                        {
                            items.Add(item);
                        }
                    }
                }
                root.Clear();
                root = null;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return items;
        }
    }
}
