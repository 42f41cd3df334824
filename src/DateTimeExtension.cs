/*
 * Fetches a time page over HTTP in a coroutine and keeps the numbers it finds as a "year-month-day
 * hour:minute:second" string.
 */
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using Zero;

public static class DateTimeExtension
{
    static readonly string url = "http://www.beijing-time.org/time.asp";
    static string time = string.Empty;
    public static string Now
    {
        get
        {
            // Each read starts a new fetch but returns the string from an earlier finished fetch,
            // which stays empty until one has completed.
            ILBridge.Ins.StartCoroutine(GetTime());
            return time;
        }
    }
    static IEnumerator GetTime()
    {
        Debug.Log("开始请求服务器 ：" + System.DateTime.UtcNow);
        var www = new WWW(url);
        yield return www;

        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            SpliitString(www);
        }
    }

    static void SpliitString(WWW www)
    {
        // Collects every run of digits that ends in a semicolon; the match at index 3 is skipped
        // when the string is built.
        MatchCollection mc = new Regex("[0-9]{1,};").Matches(www.text);
        time =
            string.Format("{0}-{1}-{2} {3}:{4}:{5}", mc[0].Value.TrimEnd(';'),
                mc[1].Value.TrimEnd(';'), mc[2].Value.TrimEnd(';'), mc[4].Value.TrimEnd(';'),
                mc[5].Value.TrimEnd(';'), mc[6].Value.TrimEnd(';'));

        Debug.Log("北京时间:" + time);
    }
}
