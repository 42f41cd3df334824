/*
 * Twenty-four names with implicit values from 0 to 23 in declaration order, so Idle is 0.
 */
namespace GalneDor
{
    public enum CardAnimeName
    {
        Idle,
        MoveUp,
        MoveDown,
        MoveR,
        MoveM,
        MoveL,
        Moving,
        Injured,
        Attack,
        AttackFinish,
        move_01,
        move_02,
        AttackFinishSelf,
        AttackFinishSelf_L,
        AttackFinishSelf_R,
        AttackFinishEnemy,
        AttackFinishEnemy_L,
        AttackFinishEnemy_R,
        CardSummon,
        DeckSummonSelf,
        DeckSummonEnemy,
        CardSummonCreate,
        CardSummonRebirth,
        /// <summary>
        /// Attack_yubei is 23. Adding a member after it keeps every existing value, but inserting
        /// one anywhere else shifts each later value.
        /// </summary>
        Attack_yubei
    }

}
