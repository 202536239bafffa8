// Stand-in for the game's server, social: the part of GameServer (see GameServer.cs) that answers
// the requests of chat, friends, messages and announcements (jobs 80-84). The other players are the
// few rows kept here and the players of the other accounts.
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // chat channels (ChatRequest.ChatType): a friend's line is 6
    private const byte ChatWorld = 2;
    private const byte ChatFriend = 6;

    /// <summary>The other players kept in the stand-in: id, name, level, sex, online.</summary>
    private static readonly object[][] Others =
    {
        new object[] { 90001, "赵云", 30, 1, true },
        new object[] { 90002, "貂蝉", 25, 2, true },
        new object[] { 90003, "张飞", 18, 1, false },
    };

    private void AnswerSocial(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 6:
                Add(replies, Protocol.ResType_Chat, Chat(90001, 0, ChatWorld, "赵云：今晚一起攻城，城门下集合"));
                Add(replies, Protocol.ResType_Chat, Chat(90002, 0, ChatWorld, "貂蝉：新来的主公，欢迎！"));
                break;
            case 63:
                ChatRequest chat = (ChatRequest)request;
                if (string.IsNullOrEmpty(chat.Content))
                {
                    Warn(replies, "发言内容不能为空");
                    return;
                }
                Add(replies, Protocol.ResType_Chat, Chat(account.Player.User_id, 0, chat.ChatType, account.Player.UserName + "：" + chat.Content));
                break;
        }
    }

    private static ChatResponse Chat(int from, int to, byte channel, string content)
    {
        ChatResponse chat = new ChatResponse();
        chat.User_id = from;
        chat.To_user_id = to;
        chat.ChatType = channel;
        chat.Content = content;
        chat.LinkType = 0;
        chat.LinkText = "";
        chat.ChatTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        return chat;
    }
}
