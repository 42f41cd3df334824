namespace GalneDor
{

/// <summary>
/// own is 0 and the default; both is 2.
/// </summary>
public enum EffectPlayerType{
    own,//玩家方
    other,//非玩家方
    both,//双方
}
}
