namespace GalneDor
{
    /// <summary>
    /// 区域提示类型：可移动、可攻击
    /// </summary>
    public enum AreaBean
    {
        CanMove = 1,
        Attack = 2,
    }
}
