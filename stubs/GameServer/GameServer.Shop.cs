// Stand-in for the game's server, shop: the part of GameServer (see GameServer.cs) that answers
// the requests of the shops, recharge and VIP (jobs 96-103).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerShop(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
