/*
 * The numbers match the values carried in the open-pack request's Type field.
 */
namespace GalneDor
{
    /// <summary>
    /// 开卡包方式（UserOpenCardPack.Type）
    /// </summary>
    public enum PackType
    {
        CircleTime = 1,//限时免费
        GiveCardPack = 2,//赠送卡包
    }
}
