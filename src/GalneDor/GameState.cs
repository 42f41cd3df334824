namespace GalneDor
{
    /// <summary>
    /// 回合阶段（FightStaticData.GameState）
    /// </summary>
    public enum GameState
    {
        First_Round = 1,//展示阶段
    }
}
