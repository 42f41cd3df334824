namespace GalneDor
{
    public enum NoviceCamAnimName
    {
        /// <summary>
        /// Implicit values run 0 to 10, so toIdel is the default.
        /// </summary>
        toIdel,//切回初始状态
        toCost,//行动力
        toCost_D,//费用
        toTech,//科技值
        toGroup,//卡组
        toCemterp,//墓地
        toWarp,//翘曲
        toFight,//战场
        toFight_info,//战斗提示
        toFight_stage, //战斗步骤
        toExchange,//交换
    }
}
