/*
 * Names where card-group data goes once it is requested; SelectOtherGroup is the only value
 * declared.
 */
namespace GalneDor
{
    /// <summary>
    /// MainHallPanelController.CardGroupState：请求卡组数据后的去向
    /// </summary>
    public enum MainHallCardGroup
    {
        SelectOtherGroup = 8,//切换编辑的卡组
    }
}
