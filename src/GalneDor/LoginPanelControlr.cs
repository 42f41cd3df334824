/*
 * Static checks for login input. CheckLetter is true when the string has at least one ASCII
 * letter, and CheckLegalString is false when it contains any listed ASCII or full-width
 * punctuation; both return false on an empty string.
 */
using Lorlania;
using System.Text.RegularExpressions;
namespace GalneDor
{
    public class LoginPanelControlr
    {

        public static bool CheckLetter(string _check)
        {
            if (_check.Length < 1)
            {
                return false;
            }
            var matchs = Regex.Matches(_check, "[a-zA-Z]");
            return matchs.Count > 0;
        }

        public static bool CheckLegalString(string _check)
        {
            if (_check.Length < 1)
            {
                return false;
            }
            Regex r = new Regex("[~!@#$%^&*()=+[\\]{}''\";:/?.,><`|！·￥…—（）\\-、；：。，》《]");
            var match = r.IsMatch(_check);
            return !match;
        }

    }
}
