// Stand-in for the game's server, main city: the part of GameServer (see GameServer.cs) that answers
// the requests of the main city, its buildings and economy (jobs 10-17).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private partial class Account
    {
        public List<ConstructResponse> Buildings;
    }

    private void AnswerCity(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Buildings == null)
        {
            account.Buildings = new List<ConstructResponse>();
            for (byte t = 1; t <= 4; t++)
            {
                ConstructResponse building = new ConstructResponse();
                building.ConstructType = t;
                building.Level = 1;
                building.Desc = "";
                building.NeedMoney = 100;
                account.Buildings.Add(building);
            }
        }
        switch (type)
        {
            case 24:
                if (((PlayerCityRequest)request).Type == 0)
                {
                    PlayerCityResponse city = new PlayerCityResponse();
                    city.ConstructResponseList = account.Buildings;
                    Add(replies, Protocol.ResType_PlayerCityList, city);
                }
                break;
        }
    }
}
