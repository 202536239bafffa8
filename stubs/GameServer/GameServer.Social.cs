// Stand-in for the game's server, social: the part of GameServer (see GameServer.cs) that answers
// the requests of chat, friends, messages and announcements (jobs 80-84).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerSocial(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
