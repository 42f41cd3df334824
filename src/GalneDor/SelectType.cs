namespace GalneDor
{
    /// <summary>
    /// 响应类型
    /// </summary>
public  enum SelectType {
	NULL,//
	Alone,//单一
    Multi,//多选
    ToFight,//
    FromFight,//
    TiredFromFight,
    Block,
    Summon,
    FightDebugTiredFromFight,
    FightDebugCorrectionValue,
    MultiArea,
    Chu,//出牌
    Attck,//攻击
}
}
