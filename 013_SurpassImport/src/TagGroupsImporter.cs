
/*
 * Adds an item's tag values for the given groups in one data-context call and turns each error in
 * the response into a message.
 */
namespace Surpass.Import;

public class TagGroupsImporter : ITagGroupsImporter
{
    private readonly ITagGroupDataContext _dataContext;

    public TagGroupsImporter(ITagGroupDataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public async Task<TagsImportResult> ImportTagsAsync(
        long itemId,
        IEnumerable<TagGroup> groups,
        CancellationToken ct)
    {
        ResponseDto response = await _dataContext.AddItemTagValuesAsync(itemId, groups, ct).ConfigureAwait(false);
        var messages = new List<ErrorMessage>();
        // Tag errors are set to Warning level rather than Error as in item creation. Each is
        // written as the code, a space, then the message.
        messages.AddRange(response.Errors.Select(x => new ErrorMessage(ErrorLevel.Warning, $"{x.ErrorCode} {x.Message}")));

        return new TagsImportResult(messages);
    }
}
