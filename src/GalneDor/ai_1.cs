namespace GalneDor
{
    /// <summary>
    /// AI 操作表的一行：Id 为阶段号（如 1001），Operate 为该阶段的出牌方式
    /// </summary>
    public class ai_1
    {
        public int Id { get; set; }
        public int Operate { get; set; }
    }
}
