// Stand-in for the game's server, generals: the part of GameServer (see GameServer.cs) that answers
// the requests of the generals (jobs 18-26) and of their skills, stars and advisers (jobs 27-34).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private partial class Account
    {
        public List<GeneralResponse> Generals = new List<GeneralResponse>();
    }

    private void AnswerGenerals(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 6:
                GeneralListResponse generals = new GeneralListResponse();
                generals.GeneralList = account.Generals;
                Add(replies, Protocol.ResType_GeneralList, generals);
                break;
            case 26:
                RecruitGeneralRequest recruit = (RecruitGeneralRequest)request;
                RecruitGeneralResponse recruited = new RecruitGeneralResponse();
                recruited.General_id = recruit.General_id;
                recruited.IsRecruit = recruit.IsRecruit;
                recruited.IsSuccess = false;
                Add(replies, Protocol.ResType_RecruitGeneral, recruited);
                break;
        }
    }

    // Jobs 27-34: secret skills, stars, unique skills, strategies, knowledge, advisers, harem.

    private void AnswerGeneralSkills(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
