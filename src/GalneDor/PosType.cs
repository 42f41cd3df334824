namespace GalneDor
{
/// <summary>
/// Declared out of order, but the values equal AreaType's: Fight 1, Hand 2, and FightTroops 6,
/// which equals AreaType.Troops.
/// </summary>
public enum PosType{
    NULL = 0,//空
    Hand = 2,//手牌
    Fight = 1,//战场
    FightTroops = 6,//战场军团
    Warp = 4,//翘曲
    Cemetery = 3,//墓地
    Group = 5,//卡组
}
}
