namespace GalneDor
{
/// <summary>
/// Implicit values run 0 to 8, with TRIGGER as the default.
/// </summary>
public enum EffectType{
    TRIGGER,//触发
    SUSTAIN,//持续
    HALO,//光环
    START,//开始
    SPELL,//法术
    HEIGHT,//高度
    COMBAT ,//战斗效果 例：畏惧  急速
    BETFAIR,//应战
    CHOOSE_SEND,//选择后发送
}

}
