namespace GalneDor
{
    /// <summary>
    /// Values equal AreaType's (Troops 6, Helmet 9 through Mount 14), so casts between the two keep
    /// meaning. CARD 0 and HERO 1 are the board sites that hold a card of their own.
    /// </summary>
    public enum UnitType
    {
        CARD = 0,//卡牌
        HERO = 1,//英雄
        /// <summary>
        /// 军队 此单位不能放入其他单位
        /// </summary>
        FORCES = 6,
        /// <summary>
        /// 头盔
        /// </summary>
        HELMET = 9,
        /// <summary>
        /// 盔甲
        /// </summary>
        ARMOR = 10,
        /// <summary>
        /// 武器/机器，这类牌作为装备后会影响战斗功能
        /// </summary>
        WEAPONS = 11,
        /// <summary>
        /// 盾牌
        /// </summary>
        SHIELD = 12,
        /// <summary>
        /// 杂项这类牌作为装备后会影响轮抽时的配牌 例:超级怪物1000个超级士兵
        /// </summary>
        MISCELLANEOUS = 13,
        /// <summary>
        /// 座骑
        /// </summary>
        MOUNT = 14,
    }
}
