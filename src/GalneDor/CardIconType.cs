namespace GalneDor
{
    /// <summary>
    /// CardDataTool.GetCardIcon 的类型：0 卡图，1 手牌，其它取卡图包
    /// </summary>
    public enum CardIconType
    {
        troops = 2,//部队
    }
}
