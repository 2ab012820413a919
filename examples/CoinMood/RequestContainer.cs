/*
 * Holds an empty header dictionary that callers can fill before requests.
 */
using Server.Lib.ApiInteraction.Abstract;
using System.Collections.Generic;

public class RequestContainer : IRequestContainer
{
    public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();
}
