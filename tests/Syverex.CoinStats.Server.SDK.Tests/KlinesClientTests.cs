/*
 * Tests KlinesClient against a local HttpListener, with the test instance itself supplying the
 * X-Key header. The test checks the raw method, path, header and JSON body, then replies with the
 * given status and body. The result is either the parsed mood or the exception's message with its
 * status code.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Syverex.CoinStats.SDK.Concrete.Inner;
using Server.Syverex.CoinStats.SDK.Models.Requests.Customer;
using System.Net;
using System.Text;
using Xunit;

public class KlinesClientTests : IRequestContainer
{
    public IDictionary<string, string> Headers { get; } = new Dictionary<string, string> { ["X-Key"] = "key" };

    [Theory]
    [InlineData(200, "{\"mood\":0.75}", "0.75")]
    [InlineData(400, "Unknown symbol", "Unknown symbol BadRequest")]
    public async Task GetCoinMoodAsync_PostsRequestAndReadsAnswer(int status, string answer, string result)
    {
        using var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:5079/");
        listener.Start();
        // The call is started but not awaited yet, so the listener can accept its request.
        var call = new KlinesClient("http://127.0.0.1:5079/", this).GetCoinMoodAsync(new CoinMoodRequest { Symbol = "BTCUSDT", Klines = 3 });
        var context = await listener.GetContextAsync();
        var request = context.Request;
        Assert.Equal("POST /customer/klines/CoinMood key {\"symbol\":\"BTCUSDT\",\"klines\":3}", $"{request.HttpMethod} {request.RawUrl} {request.Headers["X-Key"]} {new StreamReader(request.InputStream).ReadToEnd()}");
        context.Response.StatusCode = status;
        // Writing the bytes and closing ends the response, which lets the pending call finish.
        context.Response.Close(Encoding.UTF8.GetBytes(answer), false);
        var error = await Record.ExceptionAsync(() => call);
        // For example, a 400 reply with "Unknown symbol" gives that message and the BadRequest
        // status.
        Assert.Equal(result, error is HttpRequestException e ? $"{e.Message} {e.StatusCode}" : $"{(await call).Mood}");
    }
}
