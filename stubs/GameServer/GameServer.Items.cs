// Stand-in for the game's server, items: the part of GameServer (see GameServer.cs) that answers
// the requests of the bag, equipment and ordnance (jobs 35-41).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerItems(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 12:
                if (((PlayerBagRequest)request).Type == Protocol.Package.View_Bag)
                {
                    Add(replies, Protocol.ResType_PlayerBag, new PlayerBagResponse());
                }
                break;
        }
    }
}
