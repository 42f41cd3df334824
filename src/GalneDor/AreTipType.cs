namespace GalneDor
{
    /// <summary>
    /// 攻击提示区域（CombatCardChild.ShowAtkLink 的子节点序号）：无目标时的正前区域
    /// </summary>
    public enum AreTipType
    {
        NuLi = 3,
    }
}
