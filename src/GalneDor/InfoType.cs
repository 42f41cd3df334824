/*
 * Twenty-one values from 0 to 20, so an unassigned InfoType field reads as NULL.
 */
namespace GalneDor
{
    /// <summary>
    /// 详情类型
    /// </summary>
    public enum InfoType {
	    NULL,
	    Hand,
	    Full,
		Attack,
		Health,
		Promotion,
		State,
		CardInfo,
		Effect,
		AttackType,
		XDW,
		Move,
		FightPromotion,
		Summon,
		Trick,
		GameStage_Move,
		GameStage_Fight,
		Turn,
		Warp,
		Group,
		Cemetery,
	}
}
