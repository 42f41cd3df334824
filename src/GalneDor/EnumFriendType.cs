/*
 * Friend identity codes; they start at 1, so zero matches neither kind.
 */
namespace GalneDor
{
    /// <summary>
    /// 好友身份（FriendVo.Identity）
    /// </summary>
    public enum EnumFriendType
    {
        Contact = 1,//普通好友
        Pattern = 2,//特别关注
    }
}
