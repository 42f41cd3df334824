namespace GalneDor
{
    /// <summary>
    /// 卡牌效果的命令行（CardEffect.CmdLine）
    /// </summary>
    public static class Utility
    {
        public const int HEffectStatckCmd = 1;//效果弹出栈
        public const int HNormalBattleActivate_Cmd = 2;//普通战斗激活
    }
}
