/*
 * Reports game analytics events. Each event kind gets a typed payload object, which is serialized
 * to JSON with LitJson and passed, together with an endpoint path under URL, to
 * ReadJsondata.GetResponseData; the result is written to the Unity log. All reporting methods are
 * static and read the shared appid and URL at send time, so set both before the first report.
 * Install reporting is gated by a PlayerPrefs flag. Heartbeat reporting needs
 * InitHeartBeatStatistics before StartHeartBeatStatistics or StopHeartBeatStatistics. Every report
 * catches its own exceptions, so a failed send never reaches the caller.
 */
using LitJson;
using UnityEngine;
using System.Net.NetworkInformation;

public class GameStatistics : MonoBehaviour
{
    /// <summary>
    /// Every endpoint path is appended to this base address when a send happens. Changing it
    /// therefore redirects all later reports, including heartbeats already scheduled, because the
    /// handler concatenates it on each firing.
    /// </summary>
    public static string URL = "http://log.reyun.com";
    /// <summary>
    /// Copied into the appid field of every payload at the moment the report is built, not cached
    /// anywhere.
    /// </summary>
    public static string appid = "YOUR_APP_ID";
    /// <summary>
    /// Created by InitHeartBeatStatistics and null until then, so Start or Stop called before Init
    /// throws a NullReferenceException.
    /// </summary>
    static Zero.Timer time1 = null;
    private void Awake()
    {
    }

    //获取本机MAC地址
    public static string GetMacAddress()
    {
        // Starts empty, so when there are no adapters the caller gets an empty string rather than
        // null.
        string strMac = "";
        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface adapter in adapters)
        {

            // The loop stops at the first adapter that either has Description en0 (even with an
            // empty address) or has a non-empty address string, whichever comes first in
            // enumeration order. If none qualifies, the last adapter's empty string is returned.
            // For example, adapters [one with an empty address, one with 001A2B3C4D5E] return
            // 001A2B3C4D5E, since PhysicalAddress.ToString gives hex digits with no separators.
            if (adapter.Description == "en0")
            {

                strMac = adapter.GetPhysicalAddress().ToString();
                break;
            }
            else
            {
                strMac = adapter.GetPhysicalAddress().ToString();
                if (strMac != "")
                {
                    break;
                }
            }
        }
        return strMac;
    }

    public static void InstallStatistics(string deviceid, string channelid = "", string idfa = "", string idfv = "")
    {
        try
        { 
            string Url = URL + "/receive/rest/install";

            var contextData = new InstallStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.channelid = channelid;
            contextData.idfa = idfa;
            contextData.idfv = idfv;
            var SD = new InstallStatisticsData();
            SD.appid = appid;
            SD.context = contextData;

            // The field names of the nested data classes become the JSON keys, so renaming a field
            // changes what the receiving endpoint sees.
            string json = JsonMapper.ToJson(SD);
            // GetInt returns 0 when the key is absent, so the first call on a fresh PlayerPrefs
            // store sends the install report and later calls skip it.
            if (PlayerPrefs.GetInt("InstallStatisticsData") == 0)
            {
                Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
                // The flag is set only after GetResponseData returns a non-null result. If the
                // call throws or returns null (ToString then throws), the catch skips this line
                // and the next call tries again.
                PlayerPrefs.SetInt("InstallStatisticsData", 1);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Unlike install, startup is sent on every call with no flag. Optional fields default to empty
    /// strings, so they appear in the JSON as "" rather than being left out.
    /// </summary>
    public static void StartupStatistics(string deviceid,string channelid = "",string idfa = "",string idfv = "",string tz = "",string devicetype = "",string op = "",string network = "",string os = "",string resolution = "")
    {
        try
        {
            string Url = URL + "/receive/rest/startup";
            var contextData = new StartupStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.channelid = channelid;
            contextData.idfa = idfa;
            contextData.idfv = idfv;
            contextData.tz = tz;
            contextData.devicetype = devicetype;
            contextData.op = op;
            contextData.network = network;
            contextData.os = os;
            contextData.resolution = resolution;

            var SD = new StartupStatisticsData();
            SD.appid = appid;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// From here on, each payload carries who as a top-level field beside appid, outside the
    /// context object.
    /// </summary>
    public static void RegisterStatistics(string who, string deviceid, string idfa = "",string idfv = "",string accounttype = "",string gender = "",string age = "",string serverid = "",string channelid = "")
    {
        try
        {
            string Url = URL + "/receive/rest/register";
            var contextData = new RegisterStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.idfa = idfa;
            contextData.idfv = idfv;
            contextData.accounttype = accounttype;
            contextData.gender = gender;
            contextData.age = age; 
            contextData.serverid = serverid;
            contextData.channelid = channelid;

            var SD = new RegisterStatisticsData();
            SD.appid = appid;
            SD.who = who;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    public static void LoggedinStatistics(string who,string deviceid, string idfa = "", string idfv = "", string serverid = "", string channelid = "", string level = "")
    {
        try
        {
            string Url = URL + "/receive/rest/loggedin";
            var contextData = new LoggedinStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.idfa = idfa;
            contextData.idfv = idfv;
            contextData.serverid = serverid;
            contextData.channelid = channelid;
            contextData.level = level;

            var SD = new LoggedinStatisticsData();
            SD.appid = appid;
            SD.who = who;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Amounts are taken as strings and copied unchanged, so their formatting is entirely up to the
    /// caller. currencytype is the only enum in this payload.
    /// </summary>
    public static void PaymentStatistics(string who, string deviceid,string transactionid,string paymenttype,CurrencyType currencytype ,string currencyamount,string virtualcoinamount,string iapname,string iapamount,string serverid = "", string channelid = "", string idfa = "", string idfv = "", string level = "")
    {
        try
        {
            string Url = URL + "/receive/rest/payment";
            var contextData = new PaymentStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.transactionid = transactionid;
            contextData.paymenttype = paymenttype;
            contextData.currencytype = currencytype;
            contextData.currencyamount = currencyamount;
            contextData.virtualcoinamount = virtualcoinamount;
            contextData.iapname = iapname;
            contextData.iapamount = iapamount;
            contextData.serverid = serverid;
            contextData.channelid = channelid;
            contextData.idfa = idfa;
            contextData.idfv = idfv;
            contextData.level = level;

            var SD = new PaymentStatisticsData();
            SD.appid = appid;
            SD.who = who;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same build, serialize and send steps as the other reports. The item count and total price
    /// are passed through as strings without any checks.
    /// </summary>
    public static void EconomyStatistics(string who, string deviceid, string itemname, string itemamount, string itemtotalprice, string serverid = "", string channelid = "", string level = "")
    {
        try
        {
            string Url = URL + "/receive/rest/economy";
            var contextData = new EconomyStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.itemname = itemname;
            contextData.itemamount = itemamount;
            contextData.itemtotalprice = itemtotalprice;
            contextData.serverid = serverid;
            contextData.channelid = channelid;
            contextData.level = level;

            var SD = new EconomyStatisticsData();
            SD.appid = appid;
            SD.who = who;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// queststatus and questtype are enum values stored directly in the context and serialized by
    /// LitJson along with the string fields.
    /// </summary>
    public static void QuestStatistics(string who, string deviceid, string questid,  QuestStatus queststatus, QuestType questtype,string serverid = "", string channelid = "", string level = "")
    {
        try
        {
            string Url = URL + "/receive/rest/quest";
            var contextData = new QuestStatisticsContextData();
            contextData.deviceid = deviceid;
            contextData.questid = questid;
            contextData.queststatus = queststatus;
            contextData.questtype = questtype;
            contextData.serverid = serverid;
            contextData.channelid = channelid;
            contextData.level = level;

            var SD = new QuestStatisticsData();
            SD.appid = appid;
            SD.who = who;
            SD.context = contextData;

            string json = JsonMapper.ToJson(SD);
            Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Only creates the timer and attaches the send handler; nothing is sent until
    /// StartHeartBeatStatistics runs. The closure captures who, deviceid, serverid, channelid and
    /// level, so each firing resends these same values. Calling this again replaces time1, and
    /// Start or Stop then act only on the new timer.
    /// </summary>
    public static void InitHeartBeatStatistics(string who, string deviceid,string serverid = "", string channelid = "", string level = "")
    {
        try
        {

            time1 = new Zero.Timer(300);
            // The handler has its own try/catch because it runs when the timer fires, outside the
            // outer try block of this method.
            time1.onTriggered += delegate (Zero.Timer a) {
              try
              {
                string Url = URL + "/receive/rest/heartbeat";
                // A new payload is built on each firing, so no payload object is shared between
                // sends.
                var contextData = new HeartBeatStatisticsContextData();
                contextData.deviceid = deviceid;
                contextData.channelid = channelid;
                contextData.serverid = serverid;
                contextData.channelid = channelid;
                contextData.level = level;


                var SD = new HeartBeatStatisticsData();
                SD.appid = appid;
                SD.who = who;
                SD.context = contextData;

                string json = JsonMapper.ToJson(SD);
                Debug.Log(ReadJsondata.GetResponseData(json, Url).ToString());
              }
              catch
              {
              }
            };
        }
        catch
        {
        }
    }

    public static void StartHeartBeatStatistics()
    {
        // Not wrapped in try, so the null-timer exception from calling before
        // InitHeartBeatStatistics reaches the caller.
        time1.Start();
    }

    public static void StopHeartBeatStatistics()
    {
        time1.Stop();
    }

    /// <summary>
    /// Payload classes are private nested types that exist only as serialization shapes. The outer
    /// object holds appid (and who where present) plus a context object with the event's details.
    /// </summary>
    class InstallStatisticsData
    {
        public string appid;
        public InstallStatisticsContextData context;     
    }

    class InstallStatisticsContextData
    {
        public string deviceid;
        public string channelid;
        public string idfa; //idfa
        public string idfv;
    }

    class StartupStatisticsData
    {
        public string appid;
        public StartupStatisticsContextData context;
    }

    /// <summary>
    /// Holds the richest context of all the payloads: device, channel and identifiers plus
    /// timezone, device type, operator, network, OS and resolution, all as strings.
    /// </summary>
    class StartupStatisticsContextData
    {
        public string deviceid;
        public string channelid;
        public string idfa; //idfa
        public string idfv;
        public string tz;
        public string devicetype;
        public string op;
        public string network;
        public string os;
        public string resolution;
    }

    class RegisterStatisticsData
    {
        public string appid;
        public string who;
        public RegisterStatisticsContextData context;
    }

    class RegisterStatisticsContextData
    {
        public string deviceid;
        public string idfa;
        public string idfv;
        public string accounttype;
        public string gender;
        public string age;        
        public string serverid;
        public string channelid;
    }

    class LoggedinStatisticsData
    {
        public string appid;
        public string who;
        public LoggedinStatisticsContextData context;
    }

    class LoggedinStatisticsContextData
    {
        public string deviceid;
        public string idfa;
        public string idfv;
        public string serverid;
        public string channelid;
        public string level;
    }

    class PaymentStatisticsData
    {
        public string appid;
        public string who;
        public PaymentStatisticsContextData context;
    }

    /// <summary>
    /// The one payload that mixes an enum with strings for amounts, transaction and in-app purchase
    /// details.
    /// </summary>
    class PaymentStatisticsContextData
    {
        public string deviceid;
        public string transactionid;
        public string paymenttype;
        public CurrencyType currencytype;
        public string currencyamount;
        public string virtualcoinamount;
        public string iapname;
        public string iapamount;
        public string serverid;
        public string channelid;
        public string idfa;
        public string idfv;
        public string level;
    }
    class EconomyStatisticsData
    {
        public string appid;
        public string who;
        public EconomyStatisticsContextData context;
    }

    class EconomyStatisticsContextData
    {
        public string deviceid;
        public string itemname;
        public string itemamount;
        public string itemtotalprice;
        public string serverid;
        public string channelid;
        public string level;
    }
    class QuestStatisticsData
    {
        public string appid;
        public string who;
        public QuestStatisticsContextData context;
    }

    class QuestStatisticsContextData
    {
        public string deviceid;
        public string questid;
        public QuestStatus queststatus;
        public QuestType questtype;
        public string serverid;
        public string channelid;
        public string level;
    }
    class HeartBeatStatisticsData
    {
        public string appid;
        public string who;
        public HeartBeatStatisticsContextData context;
    }

    /// <summary>
    /// The heartbeat context carries only device, server, channel and level. The handler sets
    /// channelid here, so the serialized output is the same as any other string field.
    /// </summary>
    class HeartBeatStatisticsContextData
    {
        public string deviceid;
        public string serverid;
        public string channelid;
        public string level;
    }

    public enum AccountID
    {
        FriendsPayAccount,
        AuctionPayAccount,
    }


    /// <summary>
    /// The type of PaymentStatisticsContextData.currencytype, chosen by the caller of
    /// PaymentStatistics.
    /// </summary>
    public enum CurrencyType
    {
        USN,
        EUR,
        CNY
    }

    /// <summary>
    /// The type of QuestStatisticsContextData.queststatus, passed through from QuestStatistics.
    /// </summary>
    public enum QuestStatus
    {
        a,
        c,
        f
    }

    /// <summary>
    /// The type of QuestStatisticsContextData.questtype, passed through from QuestStatistics.
    /// </summary>
    public enum QuestType
    {
        NewGuide,
        PVEGameLevel
    }
}
