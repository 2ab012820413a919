/*
 * Implements IKlinesService by passing each call to an HTTP API client. The constructor builds
 * that client once from the host and the header container, so every request this instance sends
 * shares them.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.CoinStats.SDK.Abstract.Inner;
using Server.Syverex.CoinStats.SDK.Models.Requests.Customer;
using Server.Syverex.CoinStats.SDK.Models.Responses.Customer;
using System.Threading.Tasks;

namespace Server.Syverex.CoinStats.SDK.Concrete.Inner
{
    /// <summary>
    /// Клиент для работы с Klines
    /// </summary>
    public class KlinesClient : IKlinesService
    {
        private readonly IHttpApiClient _httpApiClient;

        /// <summary>
        /// <inheritdoc cref="KlinesClient" />
        /// </summary>
        /// <param name="host">Uri <see cref="string" /></param>
        /// <param name="requestContainer">Контейнер HTTP заголовков</param>
        public KlinesClient(string host, IRequestContainer requestContainer)
        {
            var handler = new HttpClientHandler(host);
            _httpApiClient = new RestApiClient(handler, requestContainer);
        }

        public Task<CoinMoodResponse> GetCoinMoodAsync(CoinMoodRequest request)
        {
            // Sends the request object to the customer/klines/CoinMood route. It returns the
            // client's task as is, without awaiting it here.
            return _httpApiClient.RequestAsync<CoinMoodResponse, string>("customer/klines/CoinMood", request, null);
        }
    }
}
