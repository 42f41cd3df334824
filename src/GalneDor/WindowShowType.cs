namespace GalneDor
{
    /// <summary>
    /// 弹窗提示类型（PopupWindowsController.SetTipType：1 报错 2 警告 3 询问 4 通知）
    /// </summary>
    public enum WindowShowType
    {
        NoGold = 2,
        HadBuy = 4,
    }
}
