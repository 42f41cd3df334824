namespace GalneDor
{
    /// <summary>
    /// 回合阶段（FightStaticData.GameState）
    /// </summary>
    public enum RoundStatus
    {
        PlayFight = 7,//战斗
    }
}
