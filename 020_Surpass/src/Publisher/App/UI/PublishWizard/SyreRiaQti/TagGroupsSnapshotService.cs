/*
 * Fetches tag groups for several subjects from a data provider, one subject at a time, and merges
 * groups sharing a name into one array sorted by name, each holding the distinct, sorted values of
 * all its source groups.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Publisher.App.UI;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

[ViewService]
public class TagGroupsSnapshotService : ITagGroupsSnapshotService
{
    private readonly ITagGroupsSnapshotDataProvider _data;

    public TagGroupsSnapshotService(ITagGroupsSnapshotDataProvider data)
    {
        _data = data;
    }

    [Description("Retrieving tag groups")]
    public async Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken)
    {
        List<TagGroup> tagGroups = new List<TagGroup>();
        foreach (var subjectReference in subjectsReferences)
        {
            // Requests run one after another, so an exception or cancellation from any subject
            // ends the whole call.
            IEnumerable<TagGroup> subjectTagGroups = await _data.GetTagGroupsAsync(subjectReference, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            tagGroups.AddRange(subjectTagGroups);
        }
        // For example, two "Level" groups with values [B, A] and [A, C] merge into one "Level"
        // with [A, B, C]; no subjects yield an empty array.
        return (from tagGroup in tagGroups
            group tagGroup by tagGroup.Name into sameNameGroups
            select new TagGroup
            {
                Name = sameNameGroups.Key,
                Values = sameNameGroups.SelectMany((TagGroup x) => x.Values).Distinct().Order().ToArray()
            } into x
            orderby x.Name
            select x).ToArray();
    }
}
