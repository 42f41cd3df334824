namespace GalneDor
{
    /// <summary>
    /// 比较类型
    /// </summary>
public enum CustomType{
    /// <summary>
    /// Numbering starts at 1, so default(CustomType), 0, matches no member.
    /// </summary>
    trigger_target = 1,//触发目标
    before_effect_target = 2,//过往效果目标
    health = 3,//体力
    attack = 4, //攻击力
    kill = 5, //击杀
    defender = 6, //取对象
    attack_greate_than = 7, //攻击力大于
    /// <summary>
    /// Values jump from 7 to 13; 8 to 12 are unused, so an integer in range is not always a member.
    /// </summary>
    tried_status = 13, //疲劳状态
    biology_greate_than = 14, //体力大于
    no_attack = 15, //无攻击力
    num = 16,//张数
    exist = 17, //还有对象
    not_exist = 18, //没有对象
    card_road = 19, //卡牌的位置
    check_card_remained = 20, //检查卡牌是否幸存
    random_target = 21,//随机对方卡牌
    assign_target = 22,//目标牌
    amont_reached = 23,//数值达成
    unit_legion_max = 24,//军队人满
    move_hand_turn_end = 25,//上轮进入了战场
    cost_more_than = 26, //费用高于
    card = 27, //卡牌
    card_around = 28, //周围一圈卡牌
    no_card = 29,//无卡牌
    no_before_effect_target = 30,//无过往效果目标
    unit = 31,//单位
    trigger_effect_card = 32,//触发该效果的卡牌
    own_user = 33,//玩家方
    other_user = 34, //非玩家方
    more_than = 35,//大于
    cost = 36, //消耗
    card_army = 37, //卡牌所属军团
    technology = 38,//科技
    action_stage_one = 39,//执行阶段1
    round_first_dead_card = 40,//本轮首张死亡牌
    effect_data_interaction = 41,//选择效果数据交互

    /// <summary>
    /// From here the values are explicit and consecutive up to with_injury, 58, the highest.
    /// </summary>
    card_army_around = 42,//卡牌所属军团周边
    all = 43,//全部
    card_attack_target_back = 44,//攻击目标是否在目标卡的后面
    own_action = 45,//我方行动力
    other_action = 46,//敌方行动力

    fight_both_card = 47,//战斗牌
    trigger_sacrifice_card = 48,//献祭卡

    around = 49,//周围
    around_other = 50,//周围所有其他生物
    common_currency = 51,//通用货币
    defense = 52,//防御
    user_cost = 53,//用户的费用
    first_effect_target = 54,//起始效果目标
    other_field_unit = 55,//其他地点的单位
    card_with_army = 56,//生物带小军团
    no_tried = 57,//无疲劳
    with_injury = 58,//已受伤
}
}
