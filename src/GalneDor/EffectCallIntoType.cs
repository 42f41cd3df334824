namespace GalneDor
{
    /// <summary>
    /// 广播表现枚举
    /// </summary>
public enum EffectCallIntoType{
    /// <summary>
    /// Implicit values run 0 to 10 by position; the numbers in the trailing comments are not these
    /// values.
    /// </summary>
    MoveStare,    //	A  0：移动报备
    Moveing,    //	A  0：开始移动
    MoveEnd,    	//	A  1：移动到地点
    FightStart,    // A  0：开始战斗
    Fight,    //	A  2：执行战斗
    FightEnd,    //	A  0：执行受伤（战斗结束）
    Effect,    //	A  18：执行效果
    Tech,    //	A  20：科技刷新
    Accord,   //	A 21：卡牌精准度刷新
    Choose,    // G  8：选择阶段动作1
    Exchange,    //	G 9：换牌
}
}
