/// <summary>
/// The HTTP client that ClientHttpService implements: a JSON body posted to an address.
/// </summary>
public interface IClientHttp
{
    void POST(string baseurl, string parameterjson);
}
