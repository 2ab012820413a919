/*
 * Holds only the host string that RestApiClient uses as its HttpClient base address.
 */
namespace Server.Lib.ApiInteraction.Concrete
{
    /// <summary>
    /// Хост HTTP запросов
    /// </summary>
    public class HttpClientHandler
    {
        public HttpClientHandler(string host)
        {
            Host = host;
        }

        public string Host { get; }
    }
}
