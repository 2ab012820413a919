/*
 * Reads a base address, a symbol and a kline count from the arguments, then prints that coin's
 * mood; on an HTTP error it prints the message and exits with 1.
 */
using Server.Syverex.CoinStats.SDK.Concrete.Inner;
using Server.Syverex.CoinStats.SDK.Models.Requests.Customer;
using System;
using System.Net.Http;

try
{
    var response = await new KlinesClient(args[0], new RequestContainer()).GetCoinMoodAsync(new CoinMoodRequest { Symbol = args[1], Klines = int.Parse(args[2]) });
    Console.WriteLine($"{args[1]} mood: {response.Mood}");
    return 0;
}
catch (HttpRequestException e)
{
    Console.WriteLine(e.Message);
    return 1;
}
