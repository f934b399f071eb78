namespace Surpass.Import;

/// <summary>
/// Server access for tag groups: the subject's groups, and an item's tag values.
/// </summary>
public interface ITagGroupDataContext
{
    Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken ct);

    Task<ResponseDto> AddItemTagValuesAsync(long id, IEnumerable<TagGroup> groups, CancellationToken ct);
}
