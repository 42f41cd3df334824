namespace GalneDor
{
    /// <summary>
    /// 加入部队的来源（JoinArmyRequest.JoinArmyType）：2 为手牌
    /// </summary>
    public enum SiteType
    {
        Card = 2,
    }
}
