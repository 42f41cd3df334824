namespace GalneDor
{
/// <summary>
/// 受伤动画的类型
/// </summary>
public enum HurtAnimType{
    /// <summary>
    /// NULL is 0, so an unset value selects neither animation.
    /// </summary>
    NULL,
    POPUP,//弹出大图的受伤动画
    SLIDE,//滑动的受伤动画
}
}
