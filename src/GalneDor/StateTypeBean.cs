/*
 * The values are compared as plain integers against a card's status ids.
 */
namespace GalneDor
{
    /// <summary>
    /// 卡牌状态ID（CardData.GetStatusData / isContainState）；特征状态取特征ID
    /// </summary>
    public enum StateTypeBean
    {
        DEFEND = 3,//阻挡
        LARGE = 6,//庞大
        ATK_COPY = 1001,//攻击复制
        TAUNT = 1002,//嘲讽
    }
}
