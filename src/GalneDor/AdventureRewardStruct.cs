/*
 * A struct of fields only, pairing two path strings with an integer count.
 */
namespace GalneDor
{
    public struct AdventureRewardStruct
    {
        public string bgPath;
        public string icoPath;
        public int Num;
    }

}
