/*
 * Chooses which strict ordering check a comparison validation applies.
 */
namespace Server.Syverex.CoinStats.SDK.Enums
{
    public enum ValueComparison
    {
        IsLessThan,

        IsGreaterThan
    }
}
