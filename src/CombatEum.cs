/// <summary>
/// Combat vocabulary shared by the battle screens, the AI and the replays.
/// </summary>
public static class CombatEum
{
    /// <summary>
    /// 玩家类型：NULL 双方都不是，self 自己，other 对手
    /// </summary>
    public enum PlayerType
    {
        NULL = 0,
        self = 1,
        other = 2,
    }

    /// <summary>
    /// 战斗中当前打开的面板
    /// </summary>
    public enum ShowWinType
    {
        Null = 0,
        HandCard,
        Tech,
        Move,
        Fight,
        Block,
        Enemy,
    }

    /// <summary>
    /// 被攻击图标：-1 隐藏，3 将死亡
    /// </summary>
    public enum AttackIconType
    {
        Close = -1,
        AttackFollower = 1,
        AttackFollower_Kill = 3,
    }

    /// <summary>
    /// 回合阶段（FightStaticData.GameState）：2-4 行动阶段三个队列，7 战斗
    /// </summary>
    public enum FightUserState
    {
        ActStageOne = 2,
        ActStageTwo = 3,
        ActStageThree = 4,
        Fight = 7,
    }

    /// <summary>
    /// 战场位置（FightCard.CardOnSite）
    /// </summary>
    public enum FightSite
    {
        Melee = 0,
        Range = 1,
    }

    /// <summary>
    /// 带数值的特征
    /// </summary>
    public enum CardTrait
    {
        Counter = 4,
        Former = 5,
    }

    /// <summary>
    /// 卡牌状态的能力标签
    /// </summary>
    public enum CardStatusEnum
    {
        CardTriggerStatus = 1000,
        DeckTopCard = 1009,
        AttackAddition_Temp = 1011,
        HealthAddition_Temp = 1012,
    }

    /// <summary>
    /// 请求手牌的来源（SendDealHandler 的类型）
    /// </summary>
    public static class CardDealResource
    {
        public const int Self_Deck = 1;
    }
}
