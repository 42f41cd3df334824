namespace GalneDor
{
    /// <summary>
    /// AI 阶段概率表的一行：难度 Level 下，阶段 Phase（如 "1001"）以 Chance（0-100）执行。
    /// Type 1 为行动阶段，2 为战斗阶段（按 Group 分组）。
    /// </summary>
    public class ai_3Phase2Chance
    {
        public int Level { get; set; }
        public int Type { get; set; }
        public int Group { get; set; }
        public string Phase { get; set; }
        public int Chance { get; set; }
    }
}
