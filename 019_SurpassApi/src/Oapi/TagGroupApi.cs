/*
 * Fetches tag groups from the Oapi TagGroup endpoint, either filtered by subject reference or by
 * id. Each request goes through RequestAsync, and the buffered body is then deserialised.
 */
using Surpass.Api.Oapi.TagGroups;

namespace Surpass.Api.Oapi;

internal class TagGroupApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter) :
    ApiBase(clientFactory, rateLimiter),
    ITagGroupApi
{
    public async Task<OapiResultsResponse<TagGroups.TagGroup>> GetAsync(TagGroupFilter filter, CancellationToken cancellationToken)
    {
        List<(string, string)> query = [
            ("FieldsNames", "TagValues"),
            ("Filter", "subject.reference = " + filter.SubjectReference)
        ];

        // A second Filter entry is added, so with HasAnyValues only groups whose SubjectTagValues
        // count is above zero are requested.
        if (filter.HasAnyValues)
        {
            query.Add(("Filter", "SubjectTagValues.Count()>0"));
        }

        var response = await RequestAsync(
            x => x.GetAsync($"TagGroup?{QueryHelper.ToQueryString(query)}", cancellationToken),
            cancellationToken)
            .ConfigureAwait(false);

        await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);

        return await response.Content.ReadAsAsync<OapiResultsResponse<TagGroups.TagGroup>>(cancellationToken).ConfigureAwait(false);
    }

    public async Task<OapiResponse<TagGroups.TagGroupById>> GetAsync(long id, CancellationToken cancellationToken)
    {
        // Unlike the filtered query, this reads a single TagGroupById inside the Response
        // envelope.
        var response = await RequestAsync(x => x.GetAsync($"TagGroup/{id}", cancellationToken), cancellationToken).ConfigureAwait(false);
        await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);

        return await response.Content.ReadAsAsync<OapiResponse<TagGroups.TagGroupById>>(cancellationToken).ConfigureAwait(false);
    }
}
