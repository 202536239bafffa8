namespace com.think.data.cache.player
{
    /// <summary>
    /// Notified with the changed property key and its new value, boxed as object so numeric and
    /// string properties share one method.
    /// </summary>
    public interface PlayerPropertyUpdater
    {
        void UpdatePlayerProperty(Property p, object value);
    }

    /// <summary>
    /// Byte-backed keys; values are not contiguous (84 to 88 are unused, and 200 to 204 sit apart),
    /// so members must keep their explicit numbers.
    /// </summary>
    public enum Property : byte
    {
        /// <summary>
        /// Zero is reserved as the no-property value.
        /// </summary>
        NONE=0,
        tfNum = 1,
        raNum = 2,
        fMNum = 3,
        bagSize = 4,
        perdayTaskDoneNum = 5,
        imposeNum = 6,
        foceImposeNum = 7,
        tradeNumber = 8,
        /** 军团个人总贡献 */ 
        legionContribution = 9,
        /** 军团每日贡献次数 */
        legionPerdayContriNum = 10,
        /** 军团工资是否领取 */
        isGetSalary = 11,
        /**是否被攻击 */
        isAttacked = 12,
        /** 最大免战牌数量 */
        maxTokenNum = 13,
        /** 智卡免战牌数量 */
        extraTokenZZ = 14,
        /** 内讯卡免战牌数量 */
        extraTokenNT = 15,
        /** 谷剑卡免战牌数量 */
        extraTokenGJ = 16,
        /** 州府剑免战牌数量 */
        extraTokenZF = 17,
        /** 远客匣免战牌数量 */
        extraTokenYK = 18,
        /**进攻城池次数*/
        campaignNum = 19,
        /**当前被围城次数*/
        attackNum = 20,
        /**被围城次数*/
        attackedNum = 21,
        /** 军粮 */
        food = 22,
        /** 声望 */
        prestige = 23,
        /** 军师Id */
        officerId = 24,
        /** 忠诚度 */
        loyalty = 25,
        /** 兵力 */
        forces = 26,
        /** 功勋 */
        exploit = 27,
        user_id = 28, //玩家id
        nameColor = 29, //玩家头像
        userName = 30, //玩家姓名
        signal = 31, // 阵法
        money = 32, // 银币
        gold = 33, // 金账
        vipLvl = 34, // VIP等级 
        token = 35,//免战卡数量
        serverName = 36,  // 服务器名称
        sex = 37,        //性别
        account_id = 38, // 账户id
        where_id = 39,  //地区id
        knowledge_value=40, //政绩值
        freeAddPotential=41, // 自由属性点
        playerLevel=42,    //玩家等级
        /// <summary>
        /// Only 0 and 1 are documented, for not joined and joined.
        /// </summary>
        clan=43, //玩家是否加入军团  0表示未加入 1表示已加入
        expandConsume_gold=44,   //披星月卡扩建背包需要的金账 
        maxFood=45,    //军粮上限
        maxForces=46,   //兵力上限
        challenge_num = 47,    //挑战次数
        ranking_id = 48,     //排行id
        exp = 49,      //玩家经验
        expNextLevel=50,   //玩家下一级升级所需要的经验
        winning_streak=51, //连胜
        ordnance_fragments=52, //装备碎片
        map_id=53, //所在地图id
        train_num=54, //训练场第几次了
        train_book_gold=55,//抢武将书需要的元宝数
        game_year=56,//当前游戏的年
        fight_capacity=57,//君主战力
        adam_war=58,//是否出现北伐战役
        isSummonZhang=59,//是否已征辟张仲景
        technique=60,//研究领域
        map_persent=61,//所在地图百分比
        direction=62,//玩家在当前地图的方向
        official_level = 63,//官职等级
        population = 64,//人口
        area = 65,// 城池总面积
        guanzhi_level = 66,
        fragment = 67,
        pay_gold = 68,//充点
        /// <summary>
        /// The value -1 means no VIP guide quest exists.
        /// </summary>
        vip_quest_id = 69,//vip引导剧情id，如果为-1表示无vip引导剧情
        officer_name = 70,//军师名字
        general_soul=71,//武将魂魄
        recruit_money=72,//征辟金额
        recruitGeneralSize=73,//武将数量
        plunder_num = 74,//当前掠夺次数
        be_plunder_num = 75,//当前被掠夺次数
        max_plunder_num = 76,//玩家最大可掠夺次数
        world_map_id = 77,//玩家出征地图id
        world_direction =78,//玩家出征方向
        feat=79,//功勋值
        roll_num = 80,//转转盘次数
        roll_refresh_num=81,//奇门转盘刷新次数
        moeny_turnplate_num = 82,//银币转盘次数
        gold_turnplate_num = 83,//金账转盘次数
        inherit_level=89, //传承等级
        exchange_gold_general_threshold = 90,//奇门兑换元宝武将阈值
        qiao_dao_num=91, //玩家签到次数
        banner_name=92,
        banner_icon=93,
        /// <summary>
        /// Declared out of numeric order; its value 201 sits with the 200-range members.
        /// </summary>
        initiative=201,//主动性
        plunder_inspire=94,//掠夺鼓舞值
        plunder_inspire_exploit=95,//掠夺鼓舞兑换功勋值
        plunder_inspire_gold=96,//掠夺鼓舞兑换金账值
        plunder_score=97,  //掠夺积分
        through_dungeon=98,//是否已通过副本

        plunder_garrison_num=99, //掠夺城防上限次数
        activate_degran=100, //激活度
        clan_ranking_id=101,
        contribute=102,//贡献度
        wash_stone_num=103, //我拥有的洗髓石
        wash_free_num=104, //我剩余的免费洗髓次数
        clan_office=105,//我的职务
        user_long_id=106,//用户名
        exploits=107,
        diamond=108,
        fansNum=202,  //fansNum粉丝数
        focusOnNum=203, //focusOnNum选关注数
        maxFocusOnNum=204, //可选择关注的最大数量

        /// <summary>
        /// Highest key is 204, still inside the byte range of 0 to 255.
        /// </summary>
        icon=200        //icon自定义头像
    }
}
