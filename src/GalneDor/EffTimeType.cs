namespace GalneDor
{
    /// <summary>
    /// 效果执行时机（条件与效果的时机不是同一个概念）
    /// </summary>
public enum EffTimeType{
    /// <summary>
    /// Explicit values start at 0, so default(EffTimeType) is action_stage_start_before.
    /// </summary>
    action_stage_start_before = 0,//执行行动力开始时（执行阶段0）
    reset = 1,//初始化时
    choose_tech = 2,//选择科技时
    action_stage = 3,//回合执行阶段时
    action_stage_one = 4,//回合执行阶段一
    action_stage_two = 5,//回合执行阶段二
    action_stage_three = 6,//回合执行阶段三
    draw_card = 7,//当抽卡时
    play_card = 8,//打出卡片时
    tried = 9,//疲劳时
    add_status = 10,//单位加入军队时
    lose_status = 11,//卡牌失去状态时
    join_army = 12,//入军团
    site_move = 13,//位置移动
    area_move = 14,//地点移动
    Promote = 15,//升级时




    /// <summary>
    /// The blank lines above skip no numbers: Promote is 15 and active_effect 16.
    /// </summary>
    active_effect = 16,//激活效果时
    action_stage_end = 17,//回合执行阶段开始时
    war_stage_start = 18,//战斗阶段开始时
    attack = 19,//发动攻击时
    attack_bonus = 20,//计算攻击目标时
    fight = 21,//战斗伤害
    take_hurt = 22, //受伤动作
    get_hurt = 23,//生物受伤
    dead = 24,//生物死亡
    sacrifice = 25,//生物献祭
    kill = 26,//击杀
    war_stage_end = 27,//战斗阶段结束时
    grave_summon = 28,//墓地复活

    area_move_grave = 29,//移动到墓地

    take_hurt_user = 30,//玩家受伤

    area_move_hand = 31,//移动的手中

    war_stage = 32,//战斗阶段

    rebound_kill = 33,//反弹击杀

    heal_overflow = 34,//治疗溢出

    /// <summary>
    /// settle, at 35, is the highest value; the sequence from 0 has no gaps.
    /// </summary>
    settle = 35,//结算阶段
}
}
