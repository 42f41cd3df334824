/*
 * Gives names to keys of the word table, so texts are fetched by constant rather than by bare
 * number. Each constant is only the key; the text itself lives in the table, and several names
 * keep the table's own numbering as they stand.
 */
namespace GalneDor
{
    /// <summary>
    /// Named ids of the word table (GameStaticData.GetWordValue).
    /// </summary>
    public static class WordID
    {
        public const int PublicWord538 = 538;
        public const int PublicWord539 = 539;

        public const int FriendFree = 801;
        public const int FriendPlayingOnline = 802;
        public const int FriendPlaying = 803;
        public const int FriendOffline = 804;
        public const int FriendDeleteHint = 805;
        public const int Sure = 806;

        public const int MINGCARD = 807;
        public const int HANGCARD = 808;
        public const int ZAIMAI = 809;
        public const int ZHUIJIA = 810;

        public const int SpareTime = 811;
        public const int SurrenderTitle = 812;
        public const int Set = 813;
        public const int FeedbackBugBtn = 814;

        public const int WORD_40015 = 40015;
        public const int WORD_40016 = 40016;
    }
}
