/*
 * Result of the CoinMood call, holding one floating-point mood value.
 */
namespace Server.Syverex.CoinStats.SDK.Models.Responses.Customer
{
    public class CoinMoodResponse
    {
        public double Mood { get; set; }
    }
}
