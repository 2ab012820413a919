/*
 * Sends each request as a POST with a JSON body, adding every header from the container, and reads
 * the JSON reply into the requested type. The container's headers are read again on each call, so
 * later changes to them apply to later requests. A non-success status becomes an
 * HttpRequestException that carries the response body text and the status code.
 */
using Server.Lib.ApiInteraction.Abstract;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Concrete
{
    /// <summary>
    /// REST клиент
    /// </summary>
    public class RestApiClient : IHttpApiClient
    {
        private readonly HttpClient _httpClient;
        private readonly IRequestContainer _requestContainer;

        public RestApiClient(HttpClientHandler handler, IRequestContainer requestContainer)
        {
            // The host must be an absolute URI, or the Uri constructor throws here.
            _httpClient = new HttpClient { BaseAddress = new Uri(handler.Host) };
            _requestContainer = requestContainer;
        }

        public async Task<TResponse> RequestAsync<TResponse, TQuery>(string path, object request, TQuery query)
        {
            // A non-null query is added after "?" as its ToString text, and a null query leaves
            // the path bare.
            using var message = new HttpRequestMessage(HttpMethod.Post, query == null ? path : $"{path}?{query}") { Content = JsonContent.Create(request) };
            foreach (var header in _requestContainer.Headers)
            {
                message.Headers.Add(header.Key, header.Value);
            }

            using var response = await _httpClient.SendAsync(message);
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException(await response.Content.ReadAsStringAsync(), null, response.StatusCode);
            }

            return await response.Content.ReadFromJsonAsync<TResponse>();
        }
    }
}
