namespace GalneDor
{

/// <summary>
/// Implicit values are ARROW 0, SHIELD 1 and SMASH 2; reordering the members changes them.
/// </summary>
public enum AttackEffType
{
    ARROW,//投射物
    SHIELD,//盾挡
	SMASH,//她击
}
}
