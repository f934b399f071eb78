/*
 * Reads tag groups from the Surpass TagGroup API. It either lists the groups for a subject,
 * optionally keeping only those with values, or fetches one group by ID. Each request goes through
 * the inherited RequestAsync, and the JSON body is deserialized into the shared response wrappers.
 */
using Surpass.Api.Oapi.TagGroups;
using System.Net.Http.Json;
using System.Web;

namespace Surpass.Api.Oapi;

/// <summary>
/// Implementation of the service that encapsulates access to the Tag Groups API from Surpass.
/// </summary>
/// <param name="clientFactory">To get the underlying <see cref="HttpClient" />.</param>
/// <param name="rateLimiter">To ensure rate limit adherence.</param>
internal class TagGroupApi(
    ISurpassHttpClientFactory clientFactory,
    ISurpassApiRateLimiter rateLimiter)
    : ApiBase(clientFactory, rateLimiter), ITagGroupApi
{
    /// <inheritdoc />
    public async Task<OapiResultsResponse<TagGroup>> GetAsync(TagGroupFilter filter, CancellationToken cancellationToken)
    {
        // The capacity of 3 covers the most entries this method adds. The subject reference is put
        // into the filter as it is, with no quoting.
        var query = new List<(string key, string value)>(3)
        {
            ("FieldsNames", $"{nameof(TagGroup.TagValues)}"),
            ("Filter", $"subject.reference = {filter.SubjectReference}"),
        };

        if (filter.HasAnyValues)
        {
            // This adds a second Filter key rather than replacing the first, so the request
            // carries both conditions.
            query.Add(("Filter", "SubjectTagValues.Count()>0"));
        }

        using var response = await RequestAsync(
                x => x.GetAsync($"TagGroup?{query.ToQueryString()}", cancellationToken),
                cancellationToken)
            .ConfigureAwait(false);

        return await response.Content
            .ReadFromJsonAsync<OapiResultsResponse<TagGroup>>(cancellationToken)
            .ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<OapiResponse<TagGroupById>> GetAsync(long id, CancellationToken cancellationToken)
    {
        // Unlike the list call, this returns the single-object wrapper, which holds only the ID
        // and type.
        using var response = await RequestAsync(
                x => x.GetAsync($"TagGroup/{id}", cancellationToken),
                cancellationToken)
            .ConfigureAwait(false);

        return await response.Content
            .ReadFromJsonAsync<OapiResponse<TagGroupById>>(cancellationToken)
            .ConfigureAwait(false);
    }
}
