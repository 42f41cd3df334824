namespace GalneDor
{
    /// <summary>
    /// 弹窗按钮数量
    /// </summary>
    public enum EnumPopup
    {
        OnceAlsoTwo = 2,//左右两个按钮
    }
}
