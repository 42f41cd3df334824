namespace GalneDor
{
    /// <summary>
    /// 效果目标的选择方式（EffectTargetData.type）：特殊与默认需要足够的合法目标，自动只需一个。
    /// (Not EffectType; the file name differs from EffectType.cs beyond case.)
    /// </summary>
    public enum Effecttype
    {
        spetial = 1,
        auto = 2,
    }
}
