/*
 * The numbers match the values sent in the promote request's PromoteType field.
 */
namespace GalneDor
{
    /// <summary>
    /// 升级方式（PromoteRequest.PromoteType）：部队升级需要目标卡
    /// </summary>
    public enum PromoteType
    {
        TROOPS = 1,
        PROMOTE = 2,
    }
}
