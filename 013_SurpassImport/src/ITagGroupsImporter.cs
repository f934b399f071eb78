/*
 * Applies tag groups to an existing item by id, returning a tags import result.
 */
namespace Surpass.Import;

public interface ITagGroupsImporter
{
    Task<TagsImportResult> ImportTagsAsync(long itemId, IEnumerable<TagGroup> groups, CancellationToken ct);
}
