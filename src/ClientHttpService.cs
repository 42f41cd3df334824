/*
 * Posts JSON bodies over one shared HttpClient, reached through a lazily created static instance.
 */
using System.Net.Http;
using System.Net.Http.Headers;

public class ClientHttpService : IClientHttp
{
    public static ClientHttpService httpService;
    public static ClientHttpService GetClientHttpService()
    {
        // The first call builds the instance with a fresh HttpClient; later calls return that same
        // instance.
        if (httpService == null)
        {
            
            httpService = new ClientHttpService(new HttpClient());
        }
        return httpService;
    }
    private HttpClient _client;
    public ClientHttpService(HttpClient client)
    {
        _client = client;
        // Adds the JSON Accept header to the given client's defaults, so every request it sends
        // asks for JSON.
        _client.DefaultRequestHeaders.Accept.Add(
            new MediaTypeWithQualityHeaderValue("application/json")
        );
    }

    #region POST
    public void POST(string baseurl, string parameterjson)
    {
        string result = string.Empty;
        StringContent content = new StringContent(parameterjson);
        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
        // The returned task is not awaited, so the call returns at once and neither the response
        // nor any failure reaches the caller.
        _client.PostAsync(baseurl, content);
    }
    #endregion
}
