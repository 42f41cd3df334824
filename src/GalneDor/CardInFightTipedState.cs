namespace GalneDor
{
    /// <summary>
    /// 卡牌疲劳状态（FightCard.TriedState / CardData.tiredState）
    /// </summary>
    public enum CardInFightTipedState
    {
        NoTried = 1,
        Tried = 2,
    }
}
