/*
 * Two language codes, where EN becomes 1 because it follows the explicit CH = 0.
 */
namespace GalneDor
{
    public enum LanguageENUM
    {
        CH = 0,
        EN,
    }
}
