namespace GalneDor
{
/// <summary>
/// Values 7, 8 and 16 are unused. 6 and 9 to 14 equal UnitType's values, and 1 to 6 equal
/// PosType's.
/// </summary>
public enum AreaType{
    NULL = 0,//空
    Fight = 1,//战场（1排1）
    Hand = 2,//手牌   （地点）
    Cemetery = 3,//墓地（地点）
    Warp = 4,//翘曲部分（1排2）
    Group = 5,//卡组  （地点）
	Troops = 6,//军队    （地点）
    Helmet = 9,//头盔  unit1
    Armour = 10,//盔甲  unit2
    Weapon = 11,//武器  unit3
    Shield = 12,//盾牌  unit4
    Sundry = 13,//杂项  unit5
    Mount = 14,//座驾   unit6
    Unit = 15,//单位
    Hit = 17,//命中    （位置）
    Around = 18,//周边的 （位置）
    Both = 19,//双方的  （位置）
    Front_Center = 20,//面向中心（位置）
    Back = 21, //后
    Top = 22,  //前
	Player = 23,  //玩家
	Promote = 24,  //升级
}
}
