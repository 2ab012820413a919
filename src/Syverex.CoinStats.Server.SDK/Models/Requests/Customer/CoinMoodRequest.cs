/*
 * Input for the CoinMood call: a symbol and a kline count.
 */
namespace Server.Syverex.CoinStats.SDK.Models.Requests.Customer
{
    public class CoinMoodRequest
    {
        public string Symbol { get; set; }

        public int Klines { get; set; }
    }
}
