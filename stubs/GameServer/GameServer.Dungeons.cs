// Stand-in for the game's server, dungeons: the part of GameServer (see GameServer.cs) that answers
// the fight and the requests of the dungeons and other PvE (jobs 42-54).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerDungeons(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
