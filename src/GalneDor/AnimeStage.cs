/*
 * Five stages with implicit values 0 to 4, with NullAnime last.
 */
namespace GalneDor
{
    /* 卡包抽卡动画 */
    public enum AnimeStage
    {
        cardDrawStart_packA,
        cardDrawStart_PackB,
        cardDrawEnd_Pack,
        cardDrawFinish_Pack,
        NullAnime
    }
}
