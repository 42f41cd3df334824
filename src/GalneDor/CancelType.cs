namespace GalneDor
{
    /// <summary>
    /// 选择效果目标时的取消标记：1 不取消，2 取消
    /// </summary>
    public enum CancelType
    {
        CANCEL = 2,
    }
}
