/*
 * Holds the Chinese and English texts of one card property. GameStaticData picks between each pair
 * and returns the English field only when its language is EN.
 */
namespace GalneDor
{
    /// <summary>
    /// 卡牌属性的中英文文本（静态库 card_property_language 表的一行，Id 同 CardProperty.Id）
    /// </summary>
    public class CardPropertyLanguage
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameEn { get; set; }
        public string Title { get; set; }
        public string TitleEn { get; set; }
        public string Feature { get; set; }
        public string FeatureEn { get; set; }
        public string PromotionRequire { get; set; }
        public string PromotionRequireEn { get; set; }
    }
}
