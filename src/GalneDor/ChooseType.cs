/*
 * Numeric codes for how an effect asks for its choice.
 */
namespace GalneDor
{
    /// <summary>
    /// 效果的选择方式（FightEffectAction.Choose）
    /// </summary>
    public enum ChooseType
    {
        CATCH = 1,
        OPTION = 2,//选择目标
        MOVE = 3,//移动至指定区域
    }
}
