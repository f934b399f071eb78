using System.Net.Http;
using System.Net.Http.Json;

namespace Surpass.Api.Abstractions;

/// <summary>
/// Response checks of the API clients: a failed status throws HttpRequestException carrying the
/// status code, which callers use to tell a bad request (400) or a refused access (403) apart.
/// </summary>
public static class HttpResponseMessageExtensions
{
    public static async Task<T> EnsureSuccessStatusCodeAsync<T>(this HttpResponseMessage response)
    {
        await response.EnsureIsApiResponseSuccessfulAsync().ConfigureAwait(false);
        return await response.Content.ReadFromJsonAsync<T>().ConfigureAwait(false)
            ?? throw new HttpRequestException("The API returned an empty response.", null, response.StatusCode);
    }

    public static Task EnsureIsApiResponseSuccessfulAsync(this HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            throw new HttpRequestException(
                $"The API answered {(int)response.StatusCode} ({response.ReasonPhrase}).", null, response.StatusCode);
        }

        return Task.CompletedTask;
    }
}
