/*
 * Tests the DataCompare attribute by putting it on this class's own properties and then validating
 * the test instance itself. The cases expect End to be later than Start and Before to be earlier
 * than it. A null value should pass, and a value that is not a date should give "Unknown value
 * type".
 */
using Server.Syverex.CoinStats.SDK.Enums;
using Server.Syverex.CoinStats.SDK.Models.Validations;
using System.ComponentModel.DataAnnotations;
using Xunit;

public class DataCompareAttributeTests
{
    public object Start { get; set; }

    [DataCompare(nameof(Start), ValueComparison.IsGreaterThan, ErrorMessage = "End")]
    public object End { get; set; }

    [DataCompare(nameof(Start), ValueComparison.IsLessThan, ErrorMessage = "Before")]
    public object Before { get; set; }

    [Theory]
    [InlineData(1, 2, 0, "")]
    [InlineData(1, 0, 2, "End Before")]
    [InlineData(null, 2, null, "")]
    [InlineData(1, "2", null, "Unknown value type")]
    public void TryValidateObject_ComparesDates(object start, object end, object before, string errors)
    {
        // An int becomes that many days after the Unix epoch, so 2 becomes 1970-01-03, while the
        // string "2" is passed through unchanged.
        object Date(object day) => day is int days ? DateTimeOffset.UnixEpoch.AddDays(days) : day;
        (Start, End, Before) = (Date(start), Date(end), Date(before));
        var results = new List<ValidationResult>();
        // The true flag makes property attributes run, and the errors are joined in the order End,
        // then Before.
        Validator.TryValidateObject(this, new ValidationContext(this), results, true);
        Assert.Equal(errors, string.Join(" ", results.Select(result => result.ErrorMessage)));
    }
}
