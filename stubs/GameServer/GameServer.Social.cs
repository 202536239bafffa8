// Stand-in for the game's server, social: the part of GameServer (see GameServer.cs) that answers
// the requests of chat, friends, messages and announcements. The other players are the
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
    // ConfirmmationRequest.Type (and a short message's MsgType) of the friends' confirmations
    private const byte ConfirmFriend = 73;

    /// <summary>The other players kept in the stand-in: id, name, level, sex, online.</summary>
    private static readonly object[][] Others =
    {
        new object[] { 90001, "赵云", 30, 1, true },
        new object[] { 90002, "貂蝉", 25, 2, true },
        new object[] { 90003, "张飞", 18, 1, false },
        new object[] { 90004, "关羽", 40, 1, false },
    };

    private partial class Account
    {
        /// <summary>The players it follows and the ones on its black list (ids).</summary>
        public List<int> Friends;
        public List<int> Black;
        public int MaxFriends;
        /// <summary>The short messages not read yet.</summary>
        public List<ShortMsgResponse> Messages;
    }

    private void AnswerSocial(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Friends == null)
        {
            account.Friends = new List<int> { 90001 };
            account.Black = new List<int> { 90003 };
            account.MaxFriends = 20;
        }
        if (account.Messages == null)
        {
            account.Messages = new List<ShortMsgResponse>();
            account.Messages.Add(ShortMsg(0, "欢迎主公来到" + account.Player.ServerName + "！", 0));
            account.Messages.Add(ShortMsg(ConfirmFriend, "关羽关注了你，是否也关注他？", 90004));
        }
        switch (type)
        {
            case 6:
                MyFriendsResponse lists = FriendCounts(account);
                lists.FriendList = account.Friends.ConvertAll(id => Other(id, null, 0));
                lists.BrackFriendList = account.Black.ConvertAll(id => Other(id, null, 1));
                Add(replies, Protocol.ResType_FriendListResponse, lists);
                ShortMsgListResponse messages = new ShortMsgListResponse();
                messages.ShortMsgResponseList = new List<ShortMsgResponse>(account.Messages);
                Add(replies, Protocol.ResType_ShortMsgList, messages);
                SystemAnnouncesResponse announces = new SystemAnnouncesResponse();
                announces.Content = "今日20点开放攻城战，请各位主公做好准备。";
                announces.AllServerContent = "[{\"title\":\"双倍经验\",\"message\":\"本周末全服双倍经验。\"}]";
                announces.NewServerContent = "[{\"title\":\"新服冲级\",\"message\":\"开服七日内君主等级前十名有奖。\"}]";
                Add(replies, Protocol.ResType_SystemAnnounces, announces);
                WarningResponse notice = new WarningResponse();
                notice.Type = 2;
                notice.WarningContent = "欢迎" + account.Player.UserName + "主公来到" + account.Player.ServerName;
                Add(replies, Protocol.ResType_Warning, notice);
                // a story event on the main city's activity entry, its button leading to the message box
                SkipHintResponse hint = new SkipHintResponse();
                hint.Id = 8001;
                hint.Type = 1;
                hint.Level = 1;
                hint.Title = "主公请留步";
                hint.Content = "关羽有话托人带给主公，请到消息中查看。";
                hint.ButtonName = "前往";
                hint.General_name = "貂蝉";
                hint.Outside_icon = 1;
                hint.Inside_icon = 1;
                hint.Ui_id = 60311;
                Add(replies, Protocol.ResType_SkipHintResponse, hint);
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
            case 73:
                Befriend((FriendsRequest)request, account, replies);
                break;
            case 49:
                // a message read or deleted: gone from the box
                ShortMsgRequest read = (ShortMsgRequest)request;
                if (account.Messages.RemoveAll(m => m.MsgID == read.MsgID) == 0)
                {
                    Warn(replies, "该消息已不存在");
                }
                break;
            case 27:
                ConfirmmationRequest confirm = (ConfirmmationRequest)request;
                if (confirm.Type != ConfirmFriend)
                {
                    return;
                }
                if (confirm.TargetID == 0)
                {
                    // the ten more places asked for, confirmed
                    if (Pay(account, replies, 10, 0))
                    {
                        account.MaxFriends += 10;
                        Add(replies, Protocol.ResType_FriendListResponse, FriendCounts(account));
                    }
                    return;
                }
                FriendsRequest follow = new FriendsRequest();
                follow.ReqType = 1;
                follow.User_id = confirm.TargetID;
                Befriend(follow, account, replies);
                break;
        }
    }

    /// <summary>Request 73 by its ReqType: 1/3 follow (by id/by name), 2/9 unfollow, 4/10 black list,
    /// 8 off the black list, 6 ten more places (asked, then confirmed by request 27), 7 a line to a friend.</summary>
    private void Befriend(FriendsRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        FriendResponse other = Other(request.User_id, request.ReqType == 3 ? request.UserName : null, 2);
        if (request.ReqType == 6)
        {
            ConfirmmationResponse ask = new ConfirmmationResponse();
            ask.RequestType = 1;
            ask.Type = ConfirmFriend;
            ask.Content = "花费10元宝增加10个关注上限，是否继续？";
            ask.Ischecked = false;
            Add(replies, Protocol.ResType_Confirmation, ask);
            return;
        }
        if (other == null || other.User_id == account.Player.User_id)
        {
            Warn(replies, other == null ? "该玩家不存在" : "不能关注自己");
            return;
        }
        switch (request.ReqType)
        {
            case 1:
            case 3:
                if (account.Friends.Contains(other.User_id))
                {
                    Warn(replies, "你已关注该玩家");
                    return;
                }
                if (account.Friends.Count >= account.MaxFriends)
                {
                    Warn(replies, "关注人数已达上限");
                    return;
                }
                account.Black.Remove(other.User_id);
                account.Friends.Add(other.User_id);
                other.FriendType = 0;
                foreach (Account a in accounts.Values)
                {
                    // another account's player finds it in its messages when it enters next
                    if (a.Player != null && a.Player.User_id == other.User_id && a.Messages != null)
                    {
                        a.Messages.Add(ShortMsg(ConfirmFriend, account.Player.UserName + "关注了你，是否也关注他？", account.Player.User_id));
                    }
                }
                break;
            case 2:
            case 9:
            case 7:
                if (!account.Friends.Contains(other.User_id))
                {
                    Warn(replies, "该玩家不是你的好友");
                    return;
                }
                if (request.ReqType == 7)
                {
                    Add(replies, Protocol.ResType_Chat, Chat(account.Player.User_id, other.User_id, ChatFriend, request.ChatMsg));
                    return;
                }
                account.Friends.Remove(other.User_id);
                break;
            case 4:
            case 10:
                if (account.Black.Contains(other.User_id))
                {
                    Warn(replies, "该玩家已在黑名单中");
                    return;
                }
                account.Friends.Remove(other.User_id);
                account.Black.Add(other.User_id);
                other.FriendType = 1;
                break;
            case 8:
                if (!account.Black.Remove(other.User_id))
                {
                    Warn(replies, "该玩家不在黑名单中");
                    return;
                }
                break;
            default:
                return;
        }
        Add(replies, Protocol.ResType_FriendResponse, other);
        Add(replies, Protocol.ResType_FriendListResponse, FriendCounts(account));
    }

    /// <summary>The counts of the friend screen (no lists).</summary>
    private MyFriendsResponse FriendCounts(Account account)
    {
        MyFriendsResponse counts = new MyFriendsResponse();
        counts.FocusOnNum = account.Friends.Count;
        counts.MaxFocusOnNum = account.MaxFriends;
        counts.FansNum = 0;
        foreach (Account a in accounts.Values)
        {
            if (a.Friends != null && a.Friends.Contains(account.Player.User_id))
            {
                counts.FansNum++;
            }
        }
        return counts;
    }

    /// <summary>Another player, a row kept here or another account's player, by id or (where given)
    /// by name; null where none.</summary>
    private FriendResponse Other(int id, string name, int friendType)
    {
        FriendResponse other = new FriendResponse();
        other.FriendType = friendType;
        other.State = 0;
        foreach (object[] row in Others)
        {
            if (name == null ? (int)row[0] == id : (string)row[1] == name)
            {
                other.User_id = (int)row[0];
                other.UserName = (string)row[1];
                other.PlayerLevel = (int)row[2];
                other.Sex = (int)row[3];
                other.IsOnLine = (bool)row[4];
                return other;
            }
        }
        foreach (Account a in accounts.Values)
        {
            if (a.Player != null && (name == null ? a.Player.User_id == id : a.Player.UserName == name))
            {
                other.User_id = a.Player.User_id;
                other.UserName = a.Player.UserName;
                other.PlayerLevel = a.Player.PlayerLevel;
                other.Sex = a.Player.Sex;
                other.Icon = a.Player.Icon;
                other.IsOnLine = sessions.ContainsValue(a);
                return other;
            }
        }
        return null;
    }

    private long nextMessageId = 1;

    private ShortMsgResponse ShortMsg(byte type, string content, int target)
    {
        ShortMsgResponse message = new ShortMsgResponse();
        message.MsgID = nextMessageId++;
        message.MsgType = type;
        message.MsgContent = content;
        message.TargetID = target;
        return message;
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
