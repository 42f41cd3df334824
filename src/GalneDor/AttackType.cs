/*
 * Numeric codes for the attack icon; the default value 0 is neither kind.
 */
namespace GalneDor
{
    /// <summary>
    /// 被攻击图标（CombatCardChild.SetAttackIcon）：近战、远程
    /// </summary>
    public enum AttackType
    {
        Melee = 1,
        Far = 2,
    }
}
