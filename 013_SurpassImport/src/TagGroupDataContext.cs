#nullable enable

using Surpass.Common.SurpassApi;

namespace Surpass.Import;

public class TagGroupDataContext : ITagGroupDataContext
{
    private readonly SurpassApis _api;

    public TagGroupDataContext(ISurpassApisFactory apisFactory)
    {
        // One API client is created per context and shared by both calls.
        _api = apisFactory.Create();
    }

    public async Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken ct)
    {
        // Only each group's name is carried over, with its values left null.
        return (await _api.TagGroupApi.GetTagGroupsAsync(subjectReference, ct).ConfigureAwait(false))
            .Select(x => new TagGroup(x.Name, null));
    }

    public async Task<ResponseDto> AddItemTagValuesAsync(long id, IEnumerable<TagGroup> groups, CancellationToken ct)
    {
        // Each group goes with the values read from its column.
        var errors = await _api.TagGroupApi.PutItemTagsAsync(id, new PutItemTagGroupsOapiResource { TagGroups = groups.Select(MapItemTagGroupOapiResource.From).ToList() }, ct).ConfigureAwait(false);
        // No errors back means success; the errors are copied into the response.
        return new ResponseDto { Errors = errors.Select(x => new ApiHttpErrorDto(x.ErrorCode, x.Description)).ToList() };
    }
}
