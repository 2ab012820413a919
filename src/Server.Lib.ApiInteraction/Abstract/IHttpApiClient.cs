/*
 * Sends a request object to a path with a query and returns a typed response.
 */
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Abstract
{
    public interface IHttpApiClient
    {
        Task<TResponse> RequestAsync<TResponse, TQuery>(string path, object request, TQuery query);
    }
}
