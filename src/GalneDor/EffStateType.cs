namespace GalneDor
{
    /// <summary>
    /// Explicit values run 0 to 5 in order, so BLEED is the default.
    /// </summary>
    public enum EffStateType{
        BLEED = 0,//流血
        TOXICOSIS = 1,//中毒
        MARK = 2,//标记
        AMEND = 3,//修复
        TRAIT = 4,//特性
        TO_Hand = 5,//至手上
    }
}
