namespace GalneDor
{

public  enum OrienType{
    front,//朝向自己
    back,//朝向对方
    both,//双方
    left,//向左
    right,//向右
    around,//周边的
    front_center,//面向中心
    top,//上方
    wide,//同一个大区域
    /// <summary>
    /// Comparison members sit among direction members, and all values follow position: greate_than
    /// is 9 and otherunit 16.
    /// </summary>
    greate_than,//大于
	greate_than_equal,//大于等于
	less_than,//小于
    less_than_equal,//小于等于
    equal_to,//等于
    around_other,//周边的但目标除外
    card_army_around,//卡牌所属军队周边目标
    otherunit,//该类型下的自己与对方 自己当前属性 因为己方是正整数 对方是反的
}
}
