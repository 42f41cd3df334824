namespace GalneDor
{
    /// <summary>
    /// FriendsListPanelController.OpenPopuView 的页签：1 查找添加好友，其它为好友申请
    /// </summary>
    public static class FriendPopType
    {
        public const int ADDFRIEND = 1;
    }
}
