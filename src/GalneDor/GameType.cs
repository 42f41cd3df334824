namespace GalneDor
{
/// <summary>
/// NULL is 0 and the default; the others run 1 to 4 in declaration order.
/// </summary>
public enum GameType{
    NULL = 0,//
    Mate = 1,//人机
    PREPARE = 2,//打牌
    FIGHT = 3,//战斗
    OVER = 4,//结算
    STARTCOST = 1,//回合开始（初始化费用）
}
}
