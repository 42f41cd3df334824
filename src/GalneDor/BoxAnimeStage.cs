/*
 * Values follow declaration order: wait is 2, cardDrawEnd_BoxC is 3 and NullAnime is 7.
 */
namespace GalneDor
{
    /* 卡包动画 */
    public enum BoxAnimeStage
    {
        cardDrawStart,
        cardDrawEnd_BoxA,
        wait,
		cardDrawEnd_BoxC,
        cardDrawFinish_BoxB,
		cardDrawEnd_BoxB,
        cardDrawFinish_BoxA,
        NullAnime
    }

}
