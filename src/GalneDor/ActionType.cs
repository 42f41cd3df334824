namespace GalneDor
{
/// <summary>
/// No explicit values: members are numbered 0 to 22 by position, so inserting one shifts every
/// later number.
/// </summary>
public enum ActionType{
RESET,//重置
PAY_COST,//支付卡牌费用
TAKE_DEMAGE,//受击伤 例：以卡牌名传参调用，将会根据卡牌类型是否为骑兵，产生不同的动作。
EXPEND_ACTION,//消耗行动
SHUFFLE,//洗牌
SACRIFICE,//敬雷神油
SPECIAL_SUMMON,//特殊召唤 召唤能力
ADD_STATUS,//入部队
AREA_MOVE,//移动
TIRED,//疲劳
RECORD,//辅助参数 记录 传递
COMPUTE,//辅助参数 计算
EFFECT_SWITH_STATUS,//卡牌状态
BONUS_DAMAGE,//加成伤害
CREATE_CARD,//创建卡牌
DRAW_CARD,//抽取卡牌
DESTROY,//消灭
COPY,//创建副本
HEAL,//治疗
STACKED,//状态叠加
UPDATETECH,//刷新科技值
EXPEND_CURRENCY,//消耗通行证
CREATE_COMMON_CARD,//创建通用牌
}
}
