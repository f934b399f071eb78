namespace Surpass.Import;

/// <summary>
/// Checks the spreadsheet's tag group names against the subject's tag groups.
/// </summary>
public interface ITagGroupsValidator
{
    Task<IEnumerable<TagGroupValidationResult>> ValidateAsync(IEnumerable<string> groupsNames, string subjectReference, CancellationToken ct);
}
