namespace GalneDor
{
    /// <summary>
    /// AI 选牌表的一行：卡组特征 Feature 与出牌方式 Card_choose_type 决定选哪组牌
    /// </summary>
    public class ai_2
    {
        public int Id { get; set; }
        public string Card_choose { get; set; }
        public int Card_choose_type { get; set; }
        public string Feature { get; set; }
    }
}
