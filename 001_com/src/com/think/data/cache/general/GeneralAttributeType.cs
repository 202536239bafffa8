namespace com.think.data.cache.general
{
    /// <summary>
    /// Byte-backed ids starting at 1; each value is a fixed key for a hero attribute, so existing
    /// numbers must not change.
    /// </summary>
    public enum GeneralAttributeType : System.Byte
    {
        /** 武力值 */
        power = 1,

        /** 智力值 */
        magic = 2,

        /** 统率值 */
        skill = 3,

        /** 生命值 */
        maxHp = 4,

        /** 出手 */
        initiative = 5,

        /** 物攻 */
        physicsAttack = 6,

        /** 物防 */
        physicsDefense = 7,

        /** 术攻 */
        magicAttack = 8,

        /** 术防 */
        magicDefense = 9,

        /** 必攻 */
        skillAttack = 10,

        /** 必防 */
        skillDefense = 11,

        /** 闪避 */
        eviteRate = 12,

        /** 暴击 */
        criticalHitRate = 13,

        /** 反击 */
        turnBackRate = 14,

        /** 武将名字 */
        name = 15,

        /** 武将等级 */
        level = 16,

        /** 品阶 */
        category = 17,

        /** 武将经验 */
        exp = 18,

        /** 升级需要经验 */
        upgradeNeedExp = 19,

        /** cell */
        cell = 20,

        /** 星级 */
        star_lvl = 21,

        /** 兵种 */
        attack_type = 22,

        /** 武将身上秘计的名称 */
        tacticsName = 23,

        /** 武将介绍 */
        general_intro = 24,

        /** 品阶介绍 */
        category_intro = 25,

        /** 秘计简介 */
        tactics_intro = 26,

        /** 说服该武将,需要的钱 */
        recruit_price = 27,

        /** 声望 */
        prestige = 28,
        /// <summary>
        /// Has no description comment; it follows prestige as value 29.
        /// </summary>
        category_id = 29,

        /** 武将的战斗力 */
        general_fighting_capacity = 30,

        /** 命中率 */
        hitRate = 31,

        /** 韧性率 */
        tenacityRate = 32,

        /** 破阵率 */
        destroyRate = 33,

        /** 武将可培养的武力潜力值 */
        powerPotential = 34,

        /** 武将可培养的智力潜力值 */
        magicPotential = 35,

        /** 武将可培养的统率潜力值 */
        skillPotential = 36,

        /** 武将可兑换的价格 */
        exchangePrice = 37,

        /** 武将携带秘计的名称 */
        investitureName = 38,

        /** 武将持有秘计兑换的价格 */
        exchangePrice2 = 39,
        IsBaoShi = 40,
        IsStone = 41,
        state = 42
    }
}
