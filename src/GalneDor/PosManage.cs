/*
 * Each member's integer value is the child number that the member names.
 */
namespace GalneDor
{
    /// <summary>
    /// 攻击提示路线（CombatCardChild.ShowAtkLink 的子节点序号）：正前、左斜、右斜，及无目标时的侧向区域
    /// </summary>
    public enum PosManage
    {
        mj = 0,
        xz = 1,
        yz = 2,
        YiDong = 4,
        YiYang = 5,
    }
}
