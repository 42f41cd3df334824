using System.Collections.Generic;

namespace GalneDor
{
    /// <summary>
    /// AI 选牌概率表的一行：Id 为 ai_2 的 Id，Card 为候选卡，按 AI 难度取概率
    /// </summary>
    public class ai_2Card2Chance
    {
        public int Id { get; set; }
        public List<string> Card { get; set; } = new List<string>();
        public int Chance_easy { get; set; }
        public int Chance_hard { get; set; }
        public int Chance_extreme { get; set; }
    }
}
