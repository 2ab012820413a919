// Stand-in for the CoinStats server: a mood is the share of a coin's last N klines that closed up.
var klines = File.ReadLines(AppContext.BaseDirectory + "klines.csv")
    .Select(line => line.Split(','))
    .ToLookup(kline => kline[0], kline => decimal.Parse(kline[2]) > decimal.Parse(kline[1]));

var app = WebApplication.Create(args);
app.MapPost("/customer/klines/CoinMood", (MoodRequest request) =>
{
    var last = klines[request.Symbol].TakeLast(request.Klines).ToList();
    if (last.Count == 0)
    {
        return Results.Text(request.Klines < 1 ? "Klines must be 1 or more" : $"Unknown symbol: {request.Symbol}", statusCode: 400);
    }

    return Results.Json(new { mood = last.Count(up => up) / (double)last.Count });
});
app.Run();

record MoodRequest(string Symbol, int Klines);
