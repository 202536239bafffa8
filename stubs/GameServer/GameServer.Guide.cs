// Stand-in for the game's server, the guide: the part of GameServer (see GameServer.cs) that keeps
// the player's last guide step (sent on entering the game) and saves each step the client reports
// with request 48, and gives the general of the first pick (request 70 type 8).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private partial class Account
    {
        /// <summary>Each role's last guide step done, by user id (none: Config.FIRST_GUIDE).</summary>
        public Dictionary<int, int> GuideSteps = new Dictionary<int, int>();

        /// <summary>The last guide step of the role playing now.</summary>
        public int GuideStep
        {
            get { int step; return GuideSteps.TryGetValue(Player.User_id, out step) ? step : Config.FIRST_GUIDE; }
            set { GuideSteps[Player.User_id] = value; }
        }
    }

    private void AnswerGuide(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type != 48)
        {
            return;
        }
        OprationRequest step = (OprationRequest)request;
        if (step.Opration_id <= account.GuideStep)
        {
            Warn(replies, "该引导已完成");
            return;
        }
        // saved, nothing to answer: the client walks on by itself
        account.GuideStep = step.Opration_id;
    }

    /// <summary>The generals of the first pick (json SixSecond), by id.</summary>
    private static readonly Dictionary<int, string> FirstPicks = new Dictionary<int, string> { { 1003, "张飞" }, { 1004, "赵云" }, { 1005, "诸葛亮" } };

    /// <summary>Request 70 of type 8: the general picked at the opening joins the player, once.</summary>
    private void FirstPick(PlayerRecruitGeneralRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        string name;
        if (!FirstPicks.TryGetValue(request.General_id, out name))
        {
            Warn(replies, "没有这个武将");
            return;
        }
        if (account.Generals.Exists(g => FirstPicks.ContainsKey(g.General_id)))
        {
            Warn(replies, "已选择过武将");
            return;
        }
        GeneralResponse general = NewGeneral(account, request.General_id, name, 255);
        account.Generals.Add(general);
        Add(replies, Protocol.ResType_General, general);
        // the gold that the client holds back from a first role (GameCache.cachedGold) shows again
        Changed(replies, Property.gold, account.Player.Gold);
    }
}
