// Stand-in for the game's server, world: the part of GameServer (see GameServer.cs) that answers
// the requests of the conquest map, the world map, world boss and countries' introduction (jobs 55-62).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerWorld(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
