namespace GalneDor
{
public enum PonditionType{
    /// <summary>
    /// condition is 0 and the default; target is 1.
    /// </summary>
    condition,//条件
    target,//目标
}
}
