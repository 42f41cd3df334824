/*
 * Battle modes under fixed numeric codes, which skip the values between 1 and 5.
 */
namespace GalneDor
{
    /// <summary>
    /// 对战模式（MainHallPanelController.matchState / ChooseDeckControllerNew.openState）
    /// </summary>
    public enum ChatChannelTypeEnum
    {
        PvPType = 1,//好友对战
        RankMatchType = 5,//匹配
        LadderRankMatchType = 6,//排位
        AIMatchType = 7,//人机
    }
}
