namespace GalneDor
{
    /// <summary>
    /// Card places as a watched or replayed battle reports them.
    /// </summary>
    public static class FightEum
    {
        /// <summary>
        /// FightCard.Site
        /// </summary>
        public enum HandSite
        {
            FliedSite = 1,//战场
            Hand = 2,//手牌
        }

        /// <summary>
        /// FightCard.CardOnSite
        /// </summary>
        public enum FightCardSite
        {
            FliedSite_Site = 0,//战斗位
            FliedSite_Morale = 1,//战术位
            FliedSite_Team = 6,//部队
        }

        /// <summary>
        /// CardData.tiredState
        /// </summary>
        public enum FightCardTiredState
        {
            Tired = 2,//疲劳
        }
    }
}
