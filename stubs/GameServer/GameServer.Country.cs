// Stand-in for the game's server, country: the part of GameServer (see GameServer.cs) that answers
// the requests of the country and clan (jobs 70-79).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerCountry(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
