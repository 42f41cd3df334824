namespace GalneDor
{
    /// <summary>
    /// 护盾状态：被阻挡
    /// </summary>
    public enum ShieldState
    {
        OBSTRUCTION = 1,
    }
}
