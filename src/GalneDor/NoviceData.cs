/*
 * Holds one row of a guide script as plain settable properties, one per column, with no logic of
 * its own. The guide, level and schedule numbers are integers and every other column is kept as
 * raw text. The title and the info text each have a separate EN column beside them.
 */
namespace GalneDor
{
    /// <summary>
    /// 新手引导脚本的一行（GameConfig/NoviceData.db 的 novice_data_new 表）
    /// </summary>
    public class NoviceData
    {
        public int GuideID { get; set; }
        public int LevelID { get; set; }
        public int Schedule { get; set; }
        public string EventType { get; set; }
        public string EventParame { get; set; }
        public string PlayerType { get; set; }
        public string ShowType { get; set; }
        public string InfoPos { get; set; }
        public string MaskParam { get; set; }
        public string Tip { get; set; }
        public string Title { get; set; }
        public string TitleEN { get; set; }
        public string InfoText { get; set; }
        public string InfoTextEN { get; set; }
        public string TextureID { get; set; }
    }
}
