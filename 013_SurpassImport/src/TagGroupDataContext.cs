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
        return (await _api.TagGroupApi.GetSubjectTagGroups(new SubjectReference(subjectReference)).ConfigureAwait(false))
            .Select(x => new TagGroup(x.Name, null));
    }

    public async Task<ResponseDto> AddItemTagValuesAsync(long id, IEnumerable<TagGroup> groups, CancellationToken ct)
    {
        var errors = await _api.TagGroupApi.AddItemTagValues(new(id), groups.Select(x => new TagGroupOapiResource(x.Name, new List<TagOapiResource>())).ToList()).ConfigureAwait(false);
        // Success is true only when no errors come back; the errors are copied into the response
        // either way.
        return new ResponseDto(!errors.Any(), errors.Select(x => new ApiHttpErrorDto(x.ErrorCode, x.Description)).ToList());
    }
}
