/*
 * Checks tag group names against the groups that exist for a subject. It fetches those groups once
 * and adds a warning for each name with no match.
 */
namespace Surpass.Import;

public class TagGroupsValidator : ITagGroupsValidator
{
    private readonly ITagGroupDataContext _dataContext;

    public TagGroupsValidator(ITagGroupDataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public async Task<IEnumerable<TagGroupValidationResult>> ValidateAsync(
        IEnumerable<string> groupsNames,
        string subjectReference,
        CancellationToken ct)
    {
        var tagGroups = await _dataContext.GetTagGroupsAsync(subjectReference, ct).ConfigureAwait(false);

        // groupsNames is enumerated twice, once to size the list and once in the loop. Results
        // keep the input order, one per name, duplicates included.
        var results = new List<TagGroupValidationResult>(groupsNames.Count());
        foreach (var groupName in groupsNames)
        {
            var result = new TagGroupValidationResult { Name = groupName };
            // Matching ignores case, so "Topic" finds a group named "TOPIC". A name with no match
            // still gets a result, which carries the warning.
            TagGroup? tagGroup = tagGroups.FirstOrDefault(x => string.Equals(x.Name, groupName, StringComparison.OrdinalIgnoreCase));
            if (tagGroup == null)
            {
                var errorMessage = new ErrorMessage(ErrorLevel.Warning, $"Tag Group doesn't exist: '{groupName}'");
                result.ValidationErrorMessages.Add(errorMessage);
            }

            results.Add(result);
        }

        return results;
    }
}
