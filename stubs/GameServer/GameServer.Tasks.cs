// Stand-in for the game's server, tasks: the part of GameServer (see GameServer.cs) that answers
// the requests of quests, activities and awards (jobs 85-95).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private void AnswerTasks(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 38:
                QuestRequest quest = (QuestRequest)request;
                if (quest.Type == 0)
                {
                    QuestListResponse quests = new QuestListResponse();
                    quests.Type = quest.QuestType;
                    quests.QuestResponseList = new List<QuestResponse>();
                    Add(replies, Protocol.ResType_QuestsResponse, quests);
                }
                break;
        }
    }
}
