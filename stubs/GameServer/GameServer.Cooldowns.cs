// Stand-in for the game's server, cooldowns: the part of GameServer (see GameServer.cs) that keeps the
// waits an action starts (a building's upgrade, a training's spurt, an arena challenge), tells the
// client each one as a CDTimeResponse (its id is its type, GameCache.CD_TYPE_*), and answers request 28:
// a cooldown cleared for gold, or its time asked for again once the client's count ran out (also the
// raid's wait, which GameServer.World.cs starts).
using System;
using System.Collections.Generic;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    /// <summary>The cooldowns kept here, by type: the seconds an action starts, the name and the text
    /// shown while none runs. The add-build row (VIP, never started) makes the building screen point
    /// at its build queue's 强行开工 while that runs; the tax's (征收) is never started either. The
    /// raid's wait is the world area's.</summary>
    private static readonly Dictionary<byte, object[]> Cooldowns = new Dictionary<byte, object[]>
    {
        { Param.CD_TYPE_RAPID_3, new object[] { 30, "突飞", "可突飞" } },
        { Param.CD_TYPE_BUILD_5, new object[] { 30, "修建", "空闲" } },
        { Param.CD_TYPE_ADD_BUILD_6, new object[] { 0, "VIP加建", "VIP3开启" } },
        { Param.CD_TYPE_ARENA_11, new object[] { 30, "竞技", "可挑战" } },
        { Param.CD_TYPE_COLLECTION_2, new object[] { 0, "征收", "可征收" } },
        { RaidCdType, new object[] { RaidWait, "掠夺", "可掠夺" } },
    };

    /// <summary>Clearing a cooldown costs a gold for each 10 seconds left, begun.</summary>
    private const int CooldownGoldSeconds = 10;

    private partial class Account
    {
        /// <summary>When each started cooldown ends, by type.</summary>
        public Dictionary<byte, DateTime> CooldownEnds = new Dictionary<byte, DateTime>();
    }

    /// <summary>Request 28 (CDTimeRequest, its Id the cooldown's type): type 0 or 1 clears the cooldown for
    /// gold worked out from the time left; 2 (the client's count ran out) sends its time as it stands.</summary>
    private void AnswerCooldowns(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type != 28)
        {
            return;
        }
        CDTimeRequest cd = (CDTimeRequest)request;
        byte kind = (byte)cd.Id;
        if (!Cooldowns.ContainsKey(kind))
        {
            Warn(replies, "没有这个冷却");
            return;
        }
        if (cd.Type == 0 || cd.Type == 1)
        {
            int left = CooldownLeft(account, kind);
            if (left <= 0)
            {
                Warn(replies, "冷却已结束");
                return;
            }
            if (!Pay(account, replies, (left + CooldownGoldSeconds - 1) / CooldownGoldSeconds, 0))
            {
                return;
            }
            account.CooldownEnds.Remove(kind);
            if (kind == RaidCdType)
            {
                account.RaidReady = DateTime.Now;
            }
        }
        else if (cd.Type != 2)
        {
            return;
        }
        Add(replies, Protocol.ResType_CdTime, Cooldown(account, kind));
    }

    /// <summary>The seconds left of the account's cooldown of that type (0: none runs).</summary>
    private static int CooldownLeft(Account account, byte kind)
    {
        DateTime end;
        if (kind == RaidCdType)
        {
            end = account.RaidReady;
        }
        else if (!account.CooldownEnds.TryGetValue(kind, out end))
        {
            return 0;
        }
        return Math.Max(0, (int)Math.Ceiling((end - DateTime.Now).TotalSeconds));
    }

    /// <summary>The account's cooldown of that type as the client reads it.</summary>
    private static CDTimeResponse Cooldown(Account account, byte kind)
    {
        CDTimeResponse cd = new CDTimeResponse();
        cd.Id = kind;
        cd.Type = kind;
        cd.Name = (string)Cooldowns[kind][1];
        cd.Desc = (string)Cooldowns[kind][2];
        cd.CdTime = CooldownLeft(account, kind);
        cd.IsCanUse = cd.CdTime == 0;
        return cd;
    }

    /// <summary>The account's cooldowns of every type kept here but the raid's (the list sent on entering).</summary>
    private static List<CDTimeResponse> CooldownList(Account account)
    {
        List<CDTimeResponse> list = new List<CDTimeResponse>();
        foreach (byte kind in Cooldowns.Keys)
        {
            if (kind != RaidCdType)
            {
                list.Add(Cooldown(account, kind));
            }
        }
        return list;
    }

    /// <summary>Where an action waits for its cooldown: true, and the refusal, while it runs.</summary>
    private static bool CoolingDown(Account account, byte kind, List<KeyValuePair<byte, TBase>> replies)
    {
        if (CooldownLeft(account, kind) > 0)
        {
            Warn(replies, Cooldowns[kind][1] + "冷却中，请稍候");
            return true;
        }
        return false;
    }

    /// <summary>The action done starts its cooldown: the cooldown to send.</summary>
    private static CDTimeResponse StartCooldown(Account account, byte kind)
    {
        account.CooldownEnds[kind] = DateTime.Now.AddSeconds((int)Cooldowns[kind][0]);
        return Cooldown(account, kind);
    }
}
