// Stand-in for the game's server, items: the part of GameServer (see GameServer.cs) that answers
// the requests of the bag, equipment and ordnance. Each player keeps its items: those
// of the bag (GeneralID 0, Index its cell) and those its generals wear (GeneralID the general's
// General_id, Index the body part), its wash stones, and its ordnance and the ordnance merchants it has met. A new
// player starts with a sword, an armour, money bags and stones.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // PlayerBagRequest.Type: the operations the bag screens send
    private const byte BAG_GENERAL = 0, BAG_VIEW = 1, BAG_TAKE_OFF = 2, BAG_SELL = 3, BAG_WEAR = 4,
        BAG_ARRANGE = 5, BAG_USE = 6, BAG_UNLOCK = 7, BAG_MOVE = 8, BAG_TAKE_OFF_TO = 9, BAG_BUY = 10;
    // PlayerBagItemUpdateResponse.Type
    private const byte ITEM_CHANGED = 1, ITEM_DELETED = 2;
    private const int UNLOCK_GOLD = 10;
    // ItemDetailResponse.AttributeMap keys: physical attack, the cost of the next enhance
    private const byte ATTR_ATTACK = 6, ATTR_COST = 16;

    private partial class Account
    {
        public List<BagResponse> Items;
        /// <summary>The ordnance bought from the merchants, and which merchants are met (the first always).</summary>
        public List<OrdnanceBagResponse> Ordnance = new List<OrdnanceBagResponse>();
        public bool[] Merchants = { true, false, false, false, false };
        /// <summary>The exclusive ordnance's training: the multiple waiting to be collected, the trainings and doublings left.</summary>
        public int TrainMultiple, TrainNum = 3, DoubleNum = 1;
        /// <summary>The bag's open cells.</summary>
        public int OpenCells = 8;
        /// <summary>The wash stones, and the rows of the last batch wash waiting to be kept.</summary>
        public int WashStones;
        public List<List<EquipWashTroughResponse>> BatchRows = new List<List<EquipWashTroughResponse>>();
    }

    private int nextItemInstance = 1;

    /// <summary>The items the stand-in knows: ItemId, name, Type (1 equipment), body part, price, description.</summary>
    private static readonly object[][] itemKinds = {
        new object[] { 20001, "铁剑", 1, 0, 50, "普通的铁剑" },
        new object[] { 20002, "皮甲", 1, 1, 40, "普通的皮甲" },
        new object[] { 20003, "铁甲", 1, 1, 120, "锻造而成的铁甲" },
        new object[] { 20004, "钢剑", 1, 0, 150, "锻造而成的钢剑" },
        new object[] { 20005, "精铁甲", 1, 1, 360, "锻造而成的精铁甲" },
        new object[] { 20006, "皮盔", 1, 2, 30, "普通的皮盔" },
        new object[] { 20007, "金缕靴", 1, 3, 20000, "名匠所制的金缕靴" },
        new object[] { 30001, "钱袋", 0, 0, 10, "使用后获得100铜钱" },
        new object[] { 30002, "强化石", 0, 0, 5, "强化装备的材料" },
        new object[] { 30003, "洗练石", 0, 0, 1, "洗练装备的材料" },
    };

    private BagResponse NewItem(int itemId, int nums, short index)
    {
        object[] kind = System.Array.Find(itemKinds, k => (int)k[0] == itemId);
        ItemDetailResponse detail = new ItemDetailResponse();
        detail.ItemId = itemId;
        detail.GoodsName = (string)kind[1];
        detail.Type = (int)kind[2];
        detail.BodyPart = (int)kind[3];
        detail.Price = (int)kind[4];
        detail.Description = (string)kind[5];
        detail.IconID = itemId;
        detail.InstanceID = nextItemInstance++;
        detail.IsCanSellNpc = true;
        detail.RequiredLevel = 1;
        detail.Trait = 1;
        detail.SingleGoodsType = detail.Type == 1 ? 1 : 3;
        detail.IntensifyLevel = 0;
        detail.IntensifyLvl = "0";
        if (detail.Type == 1)
        {
            SetIntensify(detail);
            // washing opens for its price in gold; the armours from player level 10
            detail.EquipWashBase = new EquipWashBaseResponse();
            detail.EquipWashBase.ConsumeGold = detail.Price;
            detail.EquipWashBase.MinPlayerLvl = detail.BodyPart == 1 ? 10 : 1;
            detail.EquipWashBase.EquipWashTroughResponseList = new List<EquipWashTroughResponse>();
            detail.EquipWashBase.UpgradeLimitPrompt = "";
        }
        BagResponse item = new BagResponse();
        item.ItemId = itemId;
        item.Type = detail.Type;
        item.InstanceID = detail.InstanceID;
        item.ItemDetail = detail;
        item.Nums = nums;
        item.GeneralID = 0;
        item.ContainerType = 0;
        item.Index = index;
        return item;
    }

    private void AnswerItems(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Items == null)
        {
            account.Items = new List<BagResponse> { NewItem(20001, 1, 0), NewItem(20002, 1, 1), NewItem(30001, 5, 2), NewItem(30002, 10, 3) };
            // in the ordnance bag: a green one, one for the first general alone, two white ones
            account.Ordnance.Add(NewOrdnance(account, 1, 0, 0));
            account.Ordnance.Add(NewOrdnance(account, 4, 1, 0));
            account.Ordnance[1].OrdnanceDetail.Exclusive_general = new List<int> { account.Generals[0].General_id };
            account.Ordnance.Add(NewOrdnance(account, 0, 2, 0));
            account.Ordnance.Add(NewOrdnance(account, 0, 3, 0));
            account.Player.PlayerAttribute.OrdnanceFragments = 50;
            Changed(replies, Property.ordnance_fragments, 50);
        }
        switch (type)
        {
            case 12:
                AnswerBag((PlayerBagRequest)request, account, replies);
                break;
            case 13:
                Intensify((EquipmentIntensifyRequest)request, account, replies);
                break;
            case 41:
                Forge((EquipmentSynthesizeRequest)request, account, replies);
                break;
            case 95:
                Wash((EquipmentWashRequest)request, account, replies);
                break;
            case 43:
                Ordnance((PlayerOrdnanceRequest)request, account, replies);
                break;
            case 44:
                PlayerOrdnanceBagRequest bagRequest = (PlayerOrdnanceBagRequest)request;
                PlayerOrdnanceBagResponse ordnance = new PlayerOrdnanceBagResponse();
                ordnance.Type = bagRequest.Type;
                ordnance.Size = 16;
                ordnance.Next_size = "";
                ordnance.PlayerOrdnanceBag = account.Ordnance.FindAll(o => bagRequest.Type == 1 ? o.ContainerType == 1 : o.GeneralId == bagRequest.GeneralId && o.ContainerType != 1);
                ordnance.OrdnanceBusinessman = new Dictionary<byte, OrdnanceBusinessmanResponse>();
                for (byte i = 0; i < merchantNames.Length; i++)
                {
                    ordnance.OrdnanceBusinessman[i] = Merchant(account, i);
                }
                Add(replies, Protocol.ResType_PlayerOrdnanceBag, ordnance);
                break;
        }
    }

    private void AnswerBag(PlayerBagRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        BagResponse item = account.Items.Find(i => i.InstanceID == request.Instance_id);
        switch (request.Type)
        {
            case BAG_GENERAL:
            case BAG_VIEW:
                SendBag(account, request.Type == BAG_VIEW ? 0 : request.General_id, replies);
                if (request.Type == BAG_VIEW)
                {
                    BagOpenCellResponse open = new BagOpenCellResponse();
                    open.Index = account.OpenCells;
                    Add(replies, Protocol.ResType_PlayerBagOpenNum, open);
                }
                return;
            case BAG_UNLOCK:
                int cells = request.Index + 1 - account.OpenCells;
                if (cells > 0 && Pay(account, replies, cells * UNLOCK_GOLD, 0))
                {
                    account.OpenCells += cells;
                    BagOpenCellResponse opened = new BagOpenCellResponse();
                    opened.Index = account.OpenCells;
                    Add(replies, Protocol.ResType_PlayerBagOpenNum, opened);
                }
                return;
            case BAG_ARRANGE:
                short next = 0;
                foreach (BagResponse b in account.Items.FindAll(i => i.GeneralID == 0))
                {
                    b.Index = next++;
                }
                SendBag(account, 0, replies);
                return;
            case BAG_BUY:
                // an empty cell of the general offers the item of its kind (Instance_id: its ItemId)
                // for its price in money, into the bag
                object[] kind = System.Array.Find(itemKinds, k => (int)k[0] == request.Instance_id);
                short cell = FreeCell(account);
                if (kind == null || cell < 0)
                {
                    Warn(replies, kind == null ? "该物品不能购买" : "背包已满");
                    return;
                }
                if (Pay(account, replies, 0, (int)kind[4]))
                {
                    BagResponse bought = NewItem(request.Instance_id, 1, cell);
                    account.Items.Add(bought);
                    ItemsChanged(replies, new List<BagResponse> { bought }, ITEM_CHANGED);
                }
                return;
        }
        if (item == null)
        {
            Warn(replies, "物品不存在");
            return;
        }
        switch (request.Type)
        {
            case BAG_WEAR:
                if (item.Type != 1 || account.Generals.Find(g => g.General_id == request.General_id) == null)
                {
                    Warn(replies, "该物品不能装备");
                    return;
                }
                // what the general wore there goes to a free cell first, so the client takes it off
                // before it puts the new one on
                BagResponse worn = account.Items.Find(i => i.GeneralID == request.General_id && i.Index == item.ItemDetail.BodyPart);
                List<BagResponse> moved = new List<BagResponse>();
                if (worn != null)
                {
                    short free = FreeCell(account);
                    if (free < 0)
                    {
                        Warn(replies, "背包已满");
                        return;
                    }
                    Move(worn, 0, free);
                    moved.Add(worn);
                }
                Move(item, request.General_id, (short)item.ItemDetail.BodyPart);
                moved.Add(item);
                ItemsChanged(replies, moved, ITEM_CHANGED);
                return;
            case BAG_TAKE_OFF:
            case BAG_TAKE_OFF_TO:
            case BAG_MOVE:
                short cell = request.Type == BAG_TAKE_OFF ? FreeCell(account) : request.Index;
                if (cell < 0 || cell >= account.OpenCells)
                {
                    Warn(replies, "背包已满");
                    return;
                }
                BagResponse there = account.Items.Find(i => i.GeneralID == 0 && i.Index == cell);
                List<BagResponse> changed = new List<BagResponse> { item };
                if (there != null && there != item)
                {
                    if (item.GeneralID != 0)
                    {
                        Warn(replies, "该格子已有物品");
                        return;
                    }
                    Move(there, 0, item.Index);
                    changed.Add(there);
                }
                Move(item, 0, cell);
                ItemsChanged(replies, changed, ITEM_CHANGED);
                return;
            case BAG_SELL:
                if (item.GeneralID != 0)
                {
                    Warn(replies, "请先卸下装备");
                    return;
                }
                account.Items.Remove(item);
                // the shop buys it back for what it paid
                account.Sold.Add(new StoreResponse { InstanceID = item.InstanceID, ItemDetail = item.ItemDetail, Consume = item.ItemDetail.Price, Nums = item.Nums });
                account.Player.Money += (long)item.ItemDetail.Price * item.Nums;
                ItemsChanged(replies, new List<BagResponse> { item }, ITEM_DELETED);
                Changed(replies, Property.money, account.Player.Money);
                return;
            case BAG_USE:
                if (SecretBook(request, item, account, replies))
                {
                    return;
                }
                int nums = request.__isset.num ? request.Num : 1;
                if (item.ItemId != 30001)
                {
                    Warn(replies, "该物品不能使用");
                    return;
                }
                if (nums < 1 || nums > item.Nums)
                {
                    Warn(replies, "物品数量不足");
                    return;
                }
                item.Nums -= nums;
                if (item.Nums == 0)
                {
                    account.Items.Remove(item);
                }
                account.Player.Money += 100L * nums;
                ItemsChanged(replies, new List<BagResponse> { item }, item.Nums == 0 ? ITEM_DELETED : ITEM_CHANGED);
                Changed(replies, Property.money, account.Player.Money);
                return;
        }
    }

    /// <summary>An equipment's level up for its cost in money (five times for type 1, while the money lasts).</summary>
    private void Intensify(EquipmentIntensifyRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        BagResponse item = account.Items.Find(i => i.InstanceID == request.InstanceId);
        if (item == null || item.Type != 1)
        {
            Warn(replies, "该物品不能强化");
            return;
        }
        for (int times = request.Type == 1 ? 5 : 1; times > 0; times--)
        {
            if (!Pay(account, replies, 0, item.ItemDetail.AttributeMap[ATTR_COST]))
            {
                break;
            }
            item.ItemDetail.IntensifyLevel++;
            item.ItemDetail.IntensifyLvl = item.ItemDetail.IntensifyLevel.ToString();
            SetIntensify(item.ItemDetail);
        }
        EquipmentIntensifyResponse intensified = new EquipmentIntensifyResponse();
        intensified.BagResponse = item;
        Add(replies, Protocol.ResType_EquIntensify, intensified);
    }

    /// <summary>An equipment's attack and cost at its level, and its attack at the next.</summary>
    private static void SetIntensify(ItemDetailResponse detail)
    {
        detail.AttributeMap = new Dictionary<byte, int> { { ATTR_ATTACK, 10 + 5 * detail.IntensifyLevel }, { ATTR_COST, 100 * (detail.IntensifyLevel + 1) } };
        detail.IntensifyAttributeMap = new Dictionary<byte, int> { { ATTR_ATTACK, 15 + 5 * detail.IntensifyLevel } };
    }

    /// <summary>What an equipment is forged into, from how many stones: ItemId, the forged ItemId, stones.</summary>
    private static readonly int[][] forging = { new[] { 20001, 20004, 50 }, new[] { 20002, 20003, 5 }, new[] { 20003, 20005, 50 } };

    /// <summary>Type 0: the materials the equipment is forged from; type 1: the stones become the forged equipment.</summary>
    private void Forge(EquipmentSynthesizeRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        BagResponse item = account.Items.Find(i => i.InstanceID == request.InstanceId);
        int[] forge = item == null ? null : System.Array.Find(forging, f => f[0] == item.ItemId);
        if (forge == null)
        {
            Warn(replies, "该装备已不能再锻造");
            return;
        }
        BagResponse stones = account.Items.Find(i => i.ItemId == 30002 && i.GeneralID == 0);
        if (request.Type == 0)
        {
            BagResponse forged = NewItem(forge[1], 1, 0);
            ItemSynthesizeMaterialResponse material = new ItemSynthesizeMaterialResponse();
            material.InstanceID = item.InstanceID;
            material.GoodsName = forged.ItemDetail.GoodsName;
            material.Icon = forged.ItemDetail.IconID;
            material.Trait = 2;
            material.IntensifyLevel = item.ItemDetail.IntensifyLevel;
            material.AttributeMap = new Dictionary<byte, int> { { ATTR_ATTACK, forged.ItemDetail.AttributeMap[ATTR_ATTACK] * 2 } };
            MaterialResponse stone = new MaterialResponse();
            stone.MaterialId = 30002;
            stone.Icon = 30002;
            stone.Name = "强化石";
            stone.Nums = forge[2];
            stone.Description = "强化装备的材料";
            stone.FindMap = "";
            material.MaterialList = new List<MaterialResponse> { stone };
            Add(replies, Protocol.ResType_ItemSynthesizeMaterial, material);
            return;
        }
        if (stones == null || stones.Nums < forge[2])
        {
            Warn(replies, "材料不足");
            return;
        }
        stones.Nums -= forge[2];
        if (stones.Nums == 0)
        {
            account.Items.Remove(stones);
        }
        BagResponse made = NewItem(forge[1], 1, item.Index);
        item.ItemId = made.ItemId;
        made.ItemDetail.InstanceID = item.InstanceID;
        made.ItemDetail.AttributeMap[ATTR_ATTACK] *= 2;
        item.ItemDetail = made.ItemDetail;
        ItemsChanged(replies, new List<BagResponse> { stones }, stones.Nums == 0 ? ITEM_DELETED : ITEM_CHANGED);
        ItemsChanged(replies, new List<BagResponse> { item }, ITEM_CHANGED);
    }

    /// <summary>Type 0: the wash's settings; 1: an equipment opened for washing (its gold), with one
    /// trough of attack; 2: a wash for a stone, the troughs not locked gain 2 up to their reference; 3: the
    /// advance of one whose troughs are all full (see Advance); 4, 5, 8: the batch wash of an opened one,
    /// 6, 7: the wash stones' shop.</summary>
    private void Wash(EquipmentWashRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        EquipmentWashResponse washed = new EquipmentWashResponse();
        washed.ResType = request.ReqType;
        if (request.ReqType == 0)
        {
            washed.EquipmentWashBaseDataResponse = new EquipmentWashBaseDataResponse();
            washed.EquipmentWashBaseDataResponse.BatchWashMinVip = 5;
            washed.EquipmentWashBaseDataResponse.LockTroughGoodNum = 1;
            Add(replies, Protocol.ResType_EquipmentWash, washed);
            return;
        }
        if (request.ReqType == 6 || request.ReqType == 7)
        {
            WashStoneShop(request, account, washed, replies);
            return;
        }
        BagResponse item = account.Items.Find(i => i.InstanceID == request.InstanceId);
        EquipWashBaseResponse wash = item == null || item.ItemDetail.EquipWashBase == null ? null : item.ItemDetail.EquipWashBase;
        if (request.ReqType >= 4 && request.ReqType <= 8 && wash != null && wash.IsOpen == 1)
        {
            BatchWash(request, account, item, washed, replies);
            return;
        }
        if (request.ReqType == 3 && wash != null && wash.IsOpen == 1)
        {
            Advance(account, item, washed, replies);
            return;
        }
        if (wash == null || request.ReqType > 2 || (request.ReqType == 2) != (wash.IsOpen == 1))
        {
            Warn(replies, "该装备不能洗炼");
            return;
        }
        if (request.ReqType == 1)
        {
            if (account.Player.PlayerLevel < wash.MinPlayerLvl || !Pay(account, replies, wash.ConsumeGold, 0))
            {
                return;
            }
            wash.IsOpen = 1;
            wash.Levle = 1;
            EquipWashTroughResponse trough = new EquipWashTroughResponse();
            trough.Index = 0;
            trough.AttributeIndex = ATTR_ATTACK;
            trough.CurValue = 2;
            trough.Color = 1;
            trough.ReferenceValue = "20";
            wash.EquipWashTroughResponseList.Add(trough);
            SetAdvance(wash);
            washed.EquipmentWashOpenResponse = new EquipmentWashOpenResponse();
            washed.EquipmentWashOpenResponse.InstanceId = item.InstanceID;
            washed.EquipmentWashOpenResponse.BagResponse = item;
        }
        else
        {
            if (account.WashStones == 0)
            {
                Warn(replies, "洗练石不足");
                return;
            }
            account.WashStones--;
            Changed(replies, Property.wash_stone_num, account.WashStones);
            foreach (EquipWashTroughResponse trough in wash.EquipWashTroughResponseList)
            {
                if (request.LockTrough == null || !request.LockTrough.Contains(trough.Index))
                {
                    trough.CurValue = System.Math.Min(trough.CurValue + 2, int.Parse(trough.ReferenceValue));
                }
            }
            SetAdvance(wash);
            washed.EquipmentNormalWashResponse = new EquipmentNormalWashResponse();
            washed.EquipmentNormalWashResponse.BagResponse = item;
        }
        Add(replies, Protocol.ResType_EquipmentWash, washed);
    }

    private const int ADVANCE_MONEY = 1000, ADVANCE_MAX = 5;

    /// <summary>Type 3: an opened equipment whose troughs are all full advances a level for 1000 money a
    /// level it has: each trough's reference 20 higher, and a new trough (up to three) of the next attribute.</summary>
    private void Advance(Account account, BagResponse item, EquipmentWashResponse washed, List<KeyValuePair<byte, TBase>> replies)
    {
        EquipWashBaseResponse wash = item.ItemDetail.EquipWashBase;
        if (wash.IsCanUpgrade == 0)
        {
            Warn(replies, wash.UpgradeLimitPrompt);
            return;
        }
        if (!Pay(account, replies, 0, ADVANCE_MONEY * wash.Levle))
        {
            return;
        }
        wash.Levle++;
        List<EquipWashTroughResponse> troughs = wash.EquipWashTroughResponseList;
        troughs.ForEach(t => t.ReferenceValue = (int.Parse(t.ReferenceValue) + 20).ToString());
        if (troughs.Count < 3)
        {
            troughs.Add(new EquipWashTroughResponse { Index = (byte)troughs.Count, AttributeIndex = ATTR_ATTACK + troughs.Count, CurValue = 2, Color = 1, ReferenceValue = troughs[0].ReferenceValue });
        }
        SetAdvance(wash);
        washed.EquipmentWashUpgradeResponse = new EquipmentWashUpgradeResponse { BagResponse = item };
        Add(replies, Protocol.ResType_EquipmentWash, washed);
    }

    /// <summary>Whether the washed equipment can advance (all its troughs at their reference, below the
    /// highest level), else what it waits for.</summary>
    private static void SetAdvance(EquipWashBaseResponse wash)
    {
        bool full = wash.EquipWashTroughResponseList.TrueForAll(t => t.CurValue >= int.Parse(t.ReferenceValue));
        wash.IsCanUpgrade = full && wash.Levle < ADVANCE_MAX ? 1 : 0;
        wash.UpgradeLimitPrompt = wash.Levle >= ADVANCE_MAX ? "已进阶至最高" : full ? "" : "洗满全部属性后可进阶";
    }

    private static readonly int[] washStoneCounts = { 1, 10, 100 };

    /// <summary>Type 6: the wash stones' shop (a stone a gold); 7: 1, 10 or 100 stones bought for their gold.</summary>
    private void WashStoneShop(EquipmentWashRequest request, Account account, EquipmentWashResponse washed, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.ReqType == 6)
        {
            washed.WashStoneShopResponse = new WashStoneShopResponse();
            washed.WashStoneShopResponse.PriceBy1 = washStoneCounts[0];
            washed.WashStoneShopResponse.PriceBy10 = washStoneCounts[1];
            washed.WashStoneShopResponse.PriceBy100 = washStoneCounts[2];
            washed.WashStoneShopResponse.StoreResponse = new StoreResponse { ItemDetail = NewItem(30003, 1, 0).ItemDetail };
        }
        else
        {
            int count = washStoneCounts[System.Math.Min((int)request.BuyWashStoneShopIndex, 2)];
            if (!Pay(account, replies, count, 0))
            {
                return;
            }
            account.WashStones += count;
            washed.WashStoneBuyResponse = new WashStoneBuyResponse { WashStoneNum = account.WashStones };
            Changed(replies, Property.wash_stone_num, account.WashStones);
        }
        Add(replies, Protocol.ResType_EquipmentWash, washed);
    }

    /// <summary>Type 8: the rows of the last batch wash; 4: up to ten washes for a stone each, the
    /// troughs not locked gaining 1 more in each row up to their reference; 5: the row asked kept.</summary>
    private void BatchWash(EquipmentWashRequest request, Account account, BagResponse item, EquipmentWashResponse washed, List<KeyValuePair<byte, TBase>> replies)
    {
        List<EquipWashTroughResponse> troughs = item.ItemDetail.EquipWashBase.EquipWashTroughResponseList;
        if (request.ReqType == 4)
        {
            int washes = System.Math.Min(account.WashStones, 10);
            if (washes == 0)
            {
                Warn(replies, "洗练石不足");
                return;
            }
            account.WashStones -= washes;
            account.BatchRows.Clear();
            for (int row = 1; row <= washes; row++)
            {
                account.BatchRows.Add(troughs.ConvertAll(t => new EquipWashTroughResponse { Index = t.Index, AttributeIndex = t.AttributeIndex, Color = t.Color, ReferenceValue = t.ReferenceValue,
                    CurValue = request.LockTrough != null && request.LockTrough.Contains(t.Index) ? t.CurValue : System.Math.Min(t.CurValue + row, int.Parse(t.ReferenceValue)) }));
            }
            Changed(replies, Property.wash_stone_num, account.WashStones);
        }
        else if (request.ReqType == 5)
        {
            if (request.BatchWashLockIndex >= account.BatchRows.Count)
            {
                Warn(replies, "请选择一条洗练结果");
                return;
            }
            item.ItemDetail.EquipWashBase.EquipWashTroughResponseList = account.BatchRows[request.BatchWashLockIndex];
            SetAdvance(item.ItemDetail.EquipWashBase);
            account.BatchRows.Clear();
            washed.EquipmentCompleteBatchWashResponse = new EquipmentCompleteBatchWashResponse { BagResponse = item };
            Add(replies, Protocol.ResType_EquipmentWash, washed);
            return;
        }
        if (request.ReqType == 8)
        {
            washed.InEquipmentBatchWashResponse = new InEquipmentBatchWashResponse { WashDataList = account.BatchRows };
        }
        else
        {
            washed.EquipmentBatchWashResponse = new EquipmentBatchWashResponse { WashDataList = account.BatchRows };
        }
        Add(replies, Protocol.ResType_EquipmentWash, washed);
    }

    private const int ORDNANCE_CELLS = 8;
    private static readonly string[] merchantNames = { "商人甲", "商人乙", "商人丙", "商人丁", "商人戊" };
    private static readonly string[] ordnanceNames = { "白牌", "绿牌", "蓝牌", "紫牌", "橙牌" };

    private static OrdnanceBusinessmanResponse Merchant(Account account, byte index)
    {
        OrdnanceBusinessmanResponse merchant = new OrdnanceBusinessmanResponse();
        merchant.Index = index;
        merchant.Name = merchantNames[index];
        merchant.Money = 1000 * (index + 1);
        merchant.Icon = 70001 + index;
        merchant.IsLight = account.Merchants[index];
        return merchant;
    }

    /// <summary>Type 0: an ordnance bought from a merchant met (the next one is met then, the one
    /// bought from leaves unless it is the first); type 1: an ordnance of the bag sold; type 2: moved;
    /// 3-5 and 9: the merchants' screen's operations (see MerchantsOperation); 6: Merge; 7 and 8:
    /// Exchange; 10-14: the exclusive ordnance (Exclusive, Train).</summary>
    private void Ordnance(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Type == 2)
        {
            MoveOrdnance(request, account, replies);
            return;
        }
        if (request.Type >= 3 && request.Type <= 5 || request.Type == 9)
        {
            MerchantsOperation(request, account, replies);
            return;
        }
        if (request.Type == 6)
        {
            Merge(account, replies);
            return;
        }
        if (request.Type == 7 || request.Type == 8)
        {
            Exchange(request, account, replies);
            return;
        }
        if (request.Type == 14 || request.Type == 10)
        {
            Exclusive(request, account, replies);
            return;
        }
        if (request.Type >= 11 && request.Type <= 13)
        {
            Train(request, account, replies);
            return;
        }
        if (request.Type == 1)
        {
            OrdnanceBagResponse sold = account.Ordnance.Find(o => o.InstanceId == request.InstanceId && o.ContainerType == 1);
            if (sold == null)
            {
                Warn(replies, "伟牌不存在");
                return;
            }
            account.Ordnance.Remove(sold);
            account.Player.Money += sold.OrdnanceDetail.Price;
            DeletePlayerOrdnanceResponse deleted = new DeletePlayerOrdnanceResponse();
            deleted.ContainerType = 1;
            deleted.Index = sold.Index;
            deleted.InstanceId = sold.InstanceId;
            deleted.IsPickup = false;
            Add(replies, Protocol.ResType_DelPlayerOrdnance, deleted);
            Changed(replies, Property.money, account.Player.Money);
            return;
        }
        byte index = request.OrdnanceBusinessman;
        if (request.Type != 0 || index >= merchantNames.Length || !account.Merchants[index])
        {
            Warn(replies, "这位商人不在");
            return;
        }
        OrdnanceBagResponse added = Buy(account, index, replies);
        if (added != null)
        {
            Add(replies, Protocol.ResType_AddOrdnanceBag, added);
        }
    }

    /// <summary>An ordnance bought from the merchant met at that index into the merchants' list, its
    /// price paid (the next merchant is met then, the one bought from leaves unless it is the first):
    /// the list's new row, with the merchants met now; null (and the warning) where the list is full
    /// or the money short.</summary>
    private OrdnanceBagResponse Buy(Account account, byte index, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Ordnance.FindAll(o => o.ContainerType == 1).Count >= 16)
        {
            Warn(replies, "空间已满");
            return null;
        }
        if (!Pay(account, replies, 0, Merchant(account, index).Money))
        {
            return null;
        }
        account.Merchants[index] = index == 0;
        if (index + 1 < merchantNames.Length)
        {
            account.Merchants[index + 1] = true;
        }
        OrdnanceBagResponse bought = NewOrdnance(account, index, (short)account.Ordnance.FindAll(o => o.ContainerType == 1).Count, 1);
        OrdnanceDetailResponse detail = bought.OrdnanceDetail;
        account.Ordnance.Add(bought);
        OrdnanceBagResponse added = new OrdnanceBagResponse();
        added.InstanceId = bought.InstanceId;
        added.UserId = bought.UserId;
        added.OrdnanceId = bought.OrdnanceId;
        added.Index = bought.Index;
        added.ContainerType = 1;
        added.OrdnanceDetail = detail;
        added.OrdnanceBusinessman = new Dictionary<byte, bool>();
        for (byte i = 0; i < merchantNames.Length; i++)
        {
            if (account.Merchants[i])
            {
                added.OrdnanceBusinessman[i] = true;
            }
        }
        return added;
    }

    private const int SUMMON_MONEY = 1000;
    private const byte SUMMONED = 3;

    /// <summary>The merchants' screen's operations. Type 3 (复制伟牌): each merchant met buys once
    /// more, in order, while the list has room and the money lasts; 4 (变废为宝): the white ones of
    /// the list sold; 5 (获取伟牌): the list picked up into the bag's free cells; 9 (召唤): for money,
    /// the fourth merchant comes, the others but the first leave.</summary>
    private void MerchantsOperation(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<OrdnanceBagResponse> list = account.Ordnance.FindAll(o => o.ContainerType == 1);
        if (request.Type == 3)
        {
            PlayerYiJianOrdnanceBagResponse bought = new PlayerYiJianOrdnanceBagResponse();
            bought.PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
            bool[] met = (bool[])account.Merchants.Clone();
            for (byte i = 0; i < met.Length; i++)
            {
                OrdnanceBagResponse added = met[i] ? Buy(account, i, replies) : null;
                if (met[i] && added == null)
                {
                    break;
                }
                if (added != null)
                {
                    bought.PlayerOrdnanceBag.Add(added);
                }
            }
            if (bought.PlayerOrdnanceBag.Count > 0)
            {
                Add(replies, Protocol.ResType_PlayerOrdnanceBag1, bought);
            }
            return;
        }
        if (request.Type == 9)
        {
            if (!Pay(account, replies, 0, SUMMON_MONEY))
            {
                return;
            }
            for (byte i = 1; i < account.Merchants.Length; i++)
            {
                account.Merchants[i] = i == SUMMONED;
            }
            Add(replies, Protocol.ResType_OrdnanceBusinessman, Merchant(account, SUMMONED));
            return;
        }
        List<OrdnanceBagResponse> taken = request.Type == 4 ? list.FindAll(o => o.OrdnanceDetail.Trait == 1) : list;
        if (taken.Count == 0)
        {
            Warn(replies, request.Type == 4 ? "没有白色伟牌可以变卖" : "没有可获取的伟牌");
            return;
        }
        ListDeletePlayerOrdnanceResponse deleted = new ListDeletePlayerOrdnanceResponse();
        deleted.ContainerType = 1;
        deleted.ListOrdnance = new List<DeletePlayerOrdnanceResponse>();
        foreach (OrdnanceBagResponse ordnance in taken)
        {
            short cell = request.Type == 5 ? FreeOrdnanceCell(account) : (short)0;
            if (cell < 0)
            {
                Warn(replies, "背包已满");
                break;
            }
            DeletePlayerOrdnanceResponse one = Deletion(ordnance);
            one.IsPickup = request.Type == 5;
            deleted.ListOrdnance.Add(one);
            if (request.Type == 4)
            {
                account.Ordnance.Remove(ordnance);
                account.Player.Money += ordnance.OrdnanceDetail.Price;
            }
            else
            {
                ordnance.ContainerType = 0;
                ordnance.Index = cell;
            }
        }
        if (deleted.ListOrdnance.Count > 0)
        {
            Add(replies, Protocol.ResType_DelListPlayerOrdnance, deleted);
        }
        if (request.Type == 4)
        {
            Changed(replies, Property.money, account.Player.Money);
        }
    }

    /// <summary>The first empty cell of the ordnance bag, -1 when it is full.</summary>
    private static short FreeOrdnanceCell(Account account)
    {
        for (short cell = 0; cell < ORDNANCE_CELLS; cell++)
        {
            if (account.Ordnance.Find(o => o.ContainerType == 0 && o.Index == cell) == null)
            {
                return cell;
            }
        }
        return -1;
    }

    /// <summary>An ordnance of a merchant's kind in that cell of that container (1 the merchants' list,
    /// 0 the bag, 2 a general's body).</summary>
    private OrdnanceBagResponse NewOrdnance(Account account, int kind, short index, byte container)
    {
        OrdnanceDetailResponse detail = new OrdnanceDetailResponse();
        detail.InstanceId = nextItemInstance++;
        detail.Name = ordnanceNames[kind];
        detail.Level = 1;
        detail.Trait = (byte)(kind + 1);
        detail.IconId = 71001 + kind;
        detail.Description = "";
        detail.Price = 500 * (kind + 1);
        detail.Upgrade_exp = 100;
        detail.Initial_exp = 20 * (kind + 1);
        detail.AttributeMap = new Dictionary<byte, int> { { ATTR_ATTACK, 10 * (kind + 1) } };
        OrdnanceBagResponse ordnance = new OrdnanceBagResponse();
        ordnance.InstanceId = detail.InstanceId;
        ordnance.UserId = account.Player.User_id;
        ordnance.OrdnanceId = 71001 + kind;
        ordnance.Index = index;
        ordnance.ContainerType = container;
        ordnance.OrdnanceDetail = detail;
        return ordnance;
    }

    /// <summary>Type 2: an ordnance of the bag or a general moved to a cell of the bag or of the
    /// general asked; where another one is, the higher trait (the moved one on a tie) absorbs the
    /// other's experience and its own of start, a level up for each Upgrade_exp.</summary>
    private void MoveOrdnance(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        OrdnanceBagResponse moved = account.Ordnance.Find(o => o.InstanceId == request.InstanceId && o.ContainerType != 1);
        int owner = request.ContainerType == 2 ? request.GeneralId : 0;
        if (moved == null || (owner != 0 && account.Generals.Find(g => g.General_id == owner) == null))
        {
            Warn(replies, "伟牌不存在");
            return;
        }
        OrdnanceBagResponse there = account.Ordnance.Find(o => o != moved && o.ContainerType == request.ContainerType && o.GeneralId == owner && o.Index == request.Index);
        if (there != null && (there.OrdnanceDetail.Exclusive_general == null) != (moved.OrdnanceDetail.Exclusive_general == null))
        {
            Warn(replies, "专属卦象只能吞噬专属卦象");
            return;
        }
        OrdnanceBagResponse survivor = there != null && there.OrdnanceDetail.Trait > moved.OrdnanceDetail.Trait ? there : moved;
        OrdnanceBagResponse absorbed = survivor == moved ? there : moved;
        OrdnanceDeleted(replies, moved);
        if (absorbed != null)
        {
            Absorb(account, survivor, absorbed);
        }
        if (survivor == moved && there != null)
        {
            OrdnanceDeleted(replies, there);
        }
        survivor.ContainerType = request.ContainerType;
        survivor.GeneralId = owner;
        survivor.Index = request.Index;
        Add(replies, Protocol.ResType_AddOrdnanceBag, survivor);
    }

    /// <summary>Type 6 (合成): the plain ordnance of the bag absorbed by the one of the highest trait
    /// (the first cell's on a tie), as a move onto it absorbs one.</summary>
    private void Merge(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<OrdnanceBagResponse> plain = account.Ordnance.FindAll(o => o.ContainerType == 0 && o.OrdnanceDetail.Exclusive_general == null);
        if (plain.Count < 2)
        {
            Warn(replies, "背包里没有可吞噬的卦象");
            return;
        }
        plain.Sort((a, b) => a.OrdnanceDetail.Trait != b.OrdnanceDetail.Trait ? b.OrdnanceDetail.Trait - a.OrdnanceDetail.Trait : a.Index - b.Index);
        OrdnanceBagResponse survivor = plain[0];
        ListDeletePlayerOrdnanceResponse deleted = new ListDeletePlayerOrdnanceResponse();
        deleted.ContainerType = 0;
        deleted.ListOrdnance = new List<DeletePlayerOrdnanceResponse>();
        foreach (OrdnanceBagResponse absorbed in plain.GetRange(1, plain.Count - 1))
        {
            Absorb(account, survivor, absorbed);
            deleted.ListOrdnance.Add(Deletion(absorbed));
        }
        Add(replies, Protocol.ResType_DelListPlayerOrdnance, deleted);
        Add(replies, Protocol.ResType_AddOrdnanceBag, survivor);
    }

    /// <summary>The exchange's rows: the ordnance's kind (its index in ordnanceNames), paid in
    /// fragments (0) or money (1), how many, from which player level.</summary>
    private static readonly int[][] exchanges = {
        new int[] { 2, 0, 30, 1 },
        new int[] { 3, 0, 100, 1 },
        new int[] { 4, 1, 3000, 10 },
    };

    /// <summary>Type 7: the exchange's list; 8: the ordnance of that OrdnanceId exchanged into the
    /// bag's first free cell, for its fragments or money, from its player level.</summary>
    private void Exchange(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerAttributeResponse attribute = account.Player.PlayerAttribute;
        if (request.Type == 7)
        {
            ListExchangeOrdnanceResponse list = new ListExchangeOrdnanceResponse();
            list.ListOrdnance = new List<ExchangeOrdnanceResponse>();
            foreach (int[] row in exchanges)
            {
                ExchangeOrdnanceResponse one = new ExchangeOrdnanceResponse();
                one.OrdnanceId = 71001 + row[0];
                one.Name = ordnanceNames[row[0]];
                one.Trait = (byte)(row[0] + 1);
                one.Description = "攻击+" + 10 * (row[0] + 1);
                one.Exchange_type = row[1];
                one.Exchange_num = row[2];
                one.Exchange_lvl = row[3];
                list.ListOrdnance.Add(one);
            }
            Add(replies, Protocol.ResType_ExchangeOrdnanceList, list);
            Changed(replies, Property.ordnance_fragments, attribute.OrdnanceFragments);
            return;
        }
        int[] wanted = System.Array.Find(exchanges, r => 71001 + r[0] == request.OrdnanceId);
        short cell = FreeOrdnanceCell(account);
        if (wanted == null)
        {
            Warn(replies, "伟牌不存在");
        }
        else if (account.Player.PlayerLevel < wanted[3])
        {
            Warn(replies, "需要" + wanted[3] + "级才能兑换");
        }
        else if (cell < 0)
        {
            Warn(replies, "背包已满");
        }
        else if (wanted[1] == 0 && attribute.OrdnanceFragments < wanted[2])
        {
            Warn(replies, "卦象残卷不足");
        }
        else if (wanted[1] == 0 || Pay(account, replies, 0, wanted[2]))
        {
            if (wanted[1] == 0)
            {
                attribute.OrdnanceFragments -= (short)wanted[2];
                Changed(replies, Property.ordnance_fragments, attribute.OrdnanceFragments);
            }
            OrdnanceBagResponse ordnance = NewOrdnance(account, wanted[0], cell, 0);
            account.Ordnance.Add(ordnance);
            Add(replies, Protocol.ResType_AddOrdnanceBag, ordnance);
        }
    }

    private const int EXCLUSIVE_MONEY = 1000;

    /// <summary>A general's exclusive ordnance. Type 14: the one it would have (the exclusive
    /// screen's view of it); 10: it goes into the bag's first free cell for money, where the general
    /// has none yet.</summary>
    private void Exclusive(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Generals.Find(g => g.General_id == request.GeneralId) == null)
        {
            Warn(replies, "武将不存在");
            return;
        }
        if (request.Type == 14)
        {
            ExclusiveOrdnanceTrainResponse view = new ExclusiveOrdnanceTrainResponse();
            view.Type = 14;
            view.OrdnanceDetail = NewOrdnance(account, 4, 0, 0).OrdnanceDetail;
            view.OrdnanceDetail.Exclusive_general = new List<int> { request.GeneralId };
            Add(replies, Protocol.ResType_ExclusiveOrdnanceTrainResponse, view);
            return;
        }
        short cell = FreeOrdnanceCell(account);
        if (account.Ordnance.Exists(o => o.OrdnanceDetail.Exclusive_general != null && o.OrdnanceDetail.Exclusive_general.Contains(request.GeneralId)))
        {
            Warn(replies, "该武将已有专属卦象");
        }
        else if (cell < 0)
        {
            Warn(replies, "背包已满");
        }
        else if (Pay(account, replies, 0, EXCLUSIVE_MONEY))
        {
            OrdnanceBagResponse ordnance = NewOrdnance(account, 4, cell, 0);
            ordnance.OrdnanceDetail.Exclusive_general = new List<int> { request.GeneralId };
            account.Ordnance.Add(ordnance);
            Add(replies, Protocol.ResType_AddOrdnanceBag, ordnance);
        }
    }

    private static void OrdnanceDeleted(List<KeyValuePair<byte, TBase>> replies, OrdnanceBagResponse ordnance)
    {
        Add(replies, Protocol.ResType_DelPlayerOrdnance, Deletion(ordnance));
    }

    /// <summary>The ordnance as the client takes it off its cell (its container, cell and instance).</summary>
    private static DeletePlayerOrdnanceResponse Deletion(OrdnanceBagResponse ordnance)
    {
        DeletePlayerOrdnanceResponse deleted = new DeletePlayerOrdnanceResponse();
        deleted.ContainerType = ordnance.ContainerType;
        deleted.Index = ordnance.Index;
        deleted.InstanceId = ordnance.InstanceId;
        return deleted;
    }

    /// <summary>The absorbed ordnance leaves; the survivor takes its experience and its own of start,
    /// a level up for each Upgrade_exp.</summary>
    private static void Absorb(Account account, OrdnanceBagResponse survivor, OrdnanceBagResponse absorbed)
    {
        account.Ordnance.Remove(absorbed);
        survivor.Exp += absorbed.Exp + absorbed.OrdnanceDetail.Initial_exp;
        for (; survivor.Exp >= survivor.OrdnanceDetail.Upgrade_exp; survivor.OrdnanceDetail.Level++)
        {
            survivor.Exp -= survivor.OrdnanceDetail.Upgrade_exp;
        }
    }

    private const int TRAIN_GOLD = 10, TRAIN_EXP = 50;

    /// <summary>The exclusive ordnance's training. Type 11: its state; 13: trained for gold (the
    /// first time a training, then a doubling of the multiple); 12: the multiple's experience
    /// collected, a level up for each Upgrade_exp.</summary>
    private void Train(PlayerOrdnanceRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        OrdnanceBagResponse ordnance = account.Ordnance.Find(o => o.InstanceId == request.InstanceId && o.OrdnanceDetail.Exclusive_general != null);
        if (ordnance == null)
        {
            Warn(replies, "这不是专属伟牌");
            return;
        }
        ExclusiveOrdnanceTrainResponse train = new ExclusiveOrdnanceTrainResponse();
        if (request.Type == 13)
        {
            if (account.TrainMultiple == 0 ? account.TrainNum == 0 : account.DoubleNum == 0)
            {
                Warn(replies, account.TrainMultiple == 0 ? "今日培养次数已用完" : "今日翻倍次数已用完");
                return;
            }
            if (!Pay(account, replies, TRAIN_GOLD, 0))
            {
                return;
            }
            if (account.TrainMultiple == 0)
            {
                account.TrainNum--;
                account.TrainMultiple = 1;
            }
            else
            {
                account.DoubleNum--;
                account.TrainMultiple *= 2;
            }
        }
        else if (request.Type == 12)
        {
            if (account.TrainMultiple == 0)
            {
                Warn(replies, "没有可领取的经验");
                return;
            }
            ordnance.Exp += TRAIN_EXP * account.TrainMultiple;
            for (; ordnance.Exp >= ordnance.OrdnanceDetail.Upgrade_exp; ordnance.OrdnanceDetail.Level++)
            {
                ordnance.Exp -= ordnance.OrdnanceDetail.Upgrade_exp;
            }
            account.TrainMultiple = 0;
            Add(replies, Protocol.ResType_AddOrdnanceBag, ordnance);
            train.Type = 1;
        }
        train.Multiple = account.TrainMultiple;
        train.Exp = TRAIN_EXP * account.TrainMultiple;
        train.Gold = TRAIN_GOLD;
        train.Train_num = account.TrainNum;
        train.Double_num = account.DoubleNum;
        train.OrdnanceDetail = ordnance.OrdnanceDetail;
        Add(replies, Protocol.ResType_ExclusiveOrdnanceTrainResponse, train);
    }

    private void SendBag(Account account, int owner, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerBagResponse bag = new PlayerBagResponse();
        bag.General_id = owner;
        bag.BagList = account.Items.FindAll(i => i.GeneralID == owner);
        Add(replies, Protocol.ResType_PlayerBag, bag);
    }

    private static void Move(BagResponse item, int owner, short index)
    {
        item.GeneralID = owner;
        item.Index = index;
    }

    /// <summary>The first empty open cell of the bag, -1 when it is full.</summary>
    private static short FreeCell(Account account)
    {
        for (short cell = 0; cell < account.OpenCells; cell++)
        {
            if (account.Items.Find(i => i.GeneralID == 0 && i.Index == cell) == null)
            {
                return cell;
            }
        }
        return -1;
    }

    /// <summary>The items as they are now (PlayerBagItemsUpdateListResponse): changed, or gone.</summary>
    private static void ItemsChanged(List<KeyValuePair<byte, TBase>> replies, List<BagResponse> items, byte type)
    {
        PlayerBagItemsUpdateListResponse list = new PlayerBagItemsUpdateListResponse();
        list.ItemsList = new List<PlayerBagItemUpdateResponse>();
        foreach (BagResponse item in items)
        {
            PlayerBagItemUpdateResponse update = new PlayerBagItemUpdateResponse();
            update.Type = type;
            update.BagResponse = item;
            list.ItemsList.Add(update);
        }
        Add(replies, Protocol.ResType_PlayerBagItemUpdateList, list);
    }
}
