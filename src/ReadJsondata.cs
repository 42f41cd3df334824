using System;
using System.Net.Http;
using System.Text;

/// <summary>
/// Posts JSON to a URL and waits for the reply.
/// </summary>
public static class ReadJsondata
{
    static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

    /// <summary>
    /// 以 POST 发送 json，返回应答正文；连接失败时抛出异常
    /// </summary>
    public static string GetResponseData(string json, string url)
    {
        using (StringContent content = new StringContent(json, Encoding.UTF8, "application/json"))
        using (HttpResponseMessage response = client.PostAsync(url, content).GetAwaiter().GetResult())
        {
            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }
    }
}
