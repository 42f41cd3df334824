namespace GalneDor
{
    /// <summary>
    /// 功能引导（静态库 function_item 表的一行）：Idlist 为依次展示的引导页（guide_item）ID
    /// </summary>
    public class FunctionItem
    {
        public string Idlist { get; set; }
    }
}
