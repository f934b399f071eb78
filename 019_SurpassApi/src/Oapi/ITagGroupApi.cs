/*
 * Reads tag groups, either as a filtered result list or as a single entry by id.
 */
using Surpass.Api.Abstractions;
using Surpass.Api.Oapi.TagGroups;

namespace Surpass.Api.Oapi;

public interface ITagGroupApi
{
    /// <summary>
    /// Returns a results response that can hold several groups, unlike the by-id overload.
    /// </summary>
    Task<OapiResultsResponse<TagGroup>> GetAsync(TagGroupFilter filter,
                  CancellationToken cancellationToken);

    /// <summary>
    /// Get Tag Group by id
    /// </summary>
    Task<OapiResponse<TagGroupById>> GetAsync(long id,
        CancellationToken cancellationToken);
}
