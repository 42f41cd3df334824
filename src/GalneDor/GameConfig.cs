/*
 * Groups guide step constants, one nested class for each guide.
 */
namespace GalneDor
{
    /// <summary>
    /// 引导步骤（GameStaticData.isFirstGame）
    /// </summary>
    public static class GameConfig
    {
        public static class BEFOREGAME_1_GUIDE
        {
            public const int BG_PLAYER_16 = 16;
        }
    }
}
