// Stand-in for the game's server, PvP: the part of GameServer (see GameServer.cs) that answers
// the requests of the arena, leaderboards, viewing a player and tournaments (jobs 63-69).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerPvp(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
