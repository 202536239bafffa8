// Stand-in for the game's server, PvP: the part of GameServer (see GameServer.cs) that answers
// the requests of the arena, leaderboards, viewing a player and tournaments (jobs 63-69). The other
// players are the rows kept in GameServer.Social.cs (Others) and the players of the other accounts.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    /// <summary>The leaderboards (TopRequest.Type): 1 by level, 2 by fighting power.</summary>
    private static readonly string[] TopNames = { "等级榜", "战力榜" };

    /// <summary>A player as the PvP screens see it: one of Others or an account's player.</summary>
    private class Rival
    {
        public int Id;
        public string Name;
        public int Level;
        public int Icon;
        public List<GeneralResponse> Generals;

        public int Fighting
        {
            get
            {
                int sum = 0;
                Generals.ForEach(g => sum += g.General_fighting_capacity);
                return sum;
            }
        }
    }

    private void AnswerPvp(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 83:
                Top(((TopRequest)request).Type, account, replies);
                break;
            case 72:
                QueryPlayer((QueryPlayerDetailRequest)request, account, replies);
                break;
        }
    }

    /// <summary>The players of the account's server and the rows kept here, the strongest first.</summary>
    private List<Rival> Rivals(Account account)
    {
        List<Rival> rivals = new List<Rival>();
        foreach (object[] row in Others)
        {
            Rival r = new Rival { Id = (int)row[0], Name = (string)row[1], Level = (int)row[2], Icon = (int)row[3] };
            r.Generals = new List<GeneralResponse> { NewGeneral(account, 1003, r.Name, 0) };
            r.Generals[0].Level = (short)r.Level;
            r.Generals[0].General_fighting_capacity *= r.Level;
            rivals.Add(r);
        }
        foreach (Account a in accounts.Values)
        {
            PlayerResponse p;
            if (a.Roles.TryGetValue(account.ServerId, out p) && a.Generals != null)
            {
                rivals.Add(new Rival { Id = p.User_id, Name = p.UserName, Level = p.PlayerLevel, Icon = p.Icon, Generals = a.Generals });
            }
        }
        rivals.Sort((x, y) => y.Fighting - x.Fighting);
        return rivals;
    }

    /// <summary>Request 83: type 0 lists the boards, a board's type its players.</summary>
    private void Top(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 0)
        {
            TopResponse boards = new TopResponse();
            boards.Top = new List<TopTypeResponse>();
            for (int i = 0; i < TopNames.Length; i++)
            {
                TopTypeResponse board = new TopTypeResponse();
                board.Type = (byte)(i + 1);
                board.Type_name = TopNames[i];
                board.Type_value = i == 0 ? "等级" : "战力";
                boards.Top.Add(board);
            }
            Add(replies, Protocol.ResType_Top, boards);
            return;
        }
        if (type > TopNames.Length)
        {
            Warn(replies, "该排行榜尚未开放");
            return;
        }
        List<Rival> rivals = Rivals(account);
        if (type == 1)
        {
            rivals.Sort((x, y) => y.Level - x.Level);
        }
        TopTypeResponse top = new TopTypeResponse();
        top.Type = type;
        top.Type_name = TopNames[type - 1];
        top.Type_value = type == 1 ? "等级" : "战力";
        top.Top = new List<TopPlayerResponse>();
        foreach (Rival r in rivals)
        {
            TopPlayerResponse row = new TopPlayerResponse();
            row.Top_id = top.Top.Count + 1;
            row.User_id = r.Id;
            row.User_name = r.Name;
            row.Top_name = type == 1 ? r.Level.ToString() : r.Fighting.ToString();
            top.Top.Add(row);
        }
        Add(replies, Protocol.ResType_TopType, top);
    }

    /// <summary>Request 72: type 0 the player and his generals, 1 a general's equipment, 2 his item bag.</summary>
    private void QueryPlayer(QueryPlayerDetailRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<Rival> rivals = Rivals(account);
        Rival rival = rivals.Find(r => r.Id == request.User_id);
        if (rival == null)
        {
            Warn(replies, "该玩家不存在");
            return;
        }
        if (request.Type == 0)
        {
            QueryPlayerDetailResponse detail = new QueryPlayerDetailResponse();
            detail.User_id = rival.Id;
            detail.Name = rival.Name;
            detail.Level = rival.Level;
            detail.Guanzhi = "无";
            detail.Ranking = rivals.IndexOf(rival) + 1;
            detail.Fighting = rival.Fighting;
            detail.Friend_size = 0;
            foreach (Account a in accounts.Values)
            {
                detail.Friend_size += a.Friends != null && a.Friends.Contains(rival.Id) ? 1 : 0;
            }
            detail.Icon = rival.Icon;
            detail.GeneralList = rival.Generals.ConvertAll(g =>
            {
                QueryPlayerGeneralDetailResponse one = new QueryPlayerGeneralDetailResponse();
                one.GeneralId = g.General_id;
                one.User_id = rival.Id;
                one.General = g;
                return one;
            });
            Add(replies, Protocol.ResType_QueryPlayerDetail, detail);
            return;
        }
        GeneralResponse general = rival.Generals.Find(g => g.General_id == request.GeneralId);
        if (general == null || request.Type > 2)
        {
            Warn(replies, general == null ? "没有这个武将" : "暂无数据");
            return;
        }
        QueryPlayerGeneralDetailResponse part = new QueryPlayerGeneralDetailResponse();
        part.GeneralId = general.General_id;
        part.User_id = rival.Id;
        if (request.Type == 1)
        {
            part.EquipmentOnBody = new List<BagResponse>();
        }
        else
        {
            part.PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
        }
        Add(replies, Protocol.ResType_QueryPlayerGeneralDetail, part);
    }
}
