using Server.Syverex.CoinStats.SDK.Models.Requests.Customer;
using Server.Syverex.CoinStats.SDK.Models.Responses.Customer;
using System.Threading.Tasks;

namespace Server.Syverex.CoinStats.SDK.Abstract.Inner
{
    /// <summary>
    /// Contract for klines queries; KlinesClient implements it over HTTP.
    /// </summary>
    public interface IKlinesService
    {
        /// <summary>
        /// Метод, для получения CoinMood
        /// </summary>
        /// <param name="request">Request для метода</param>
        Task<CoinMoodResponse> GetCoinMoodAsync(CoinMoodRequest request);
    }
}
