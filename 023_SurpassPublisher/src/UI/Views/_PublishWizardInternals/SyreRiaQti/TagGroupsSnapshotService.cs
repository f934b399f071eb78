/*
 * Collects tag groups for several subject references by querying the injected provider once per
 * reference, then merges groups that share a name into one group with distinct, sorted values,
 * ordered by name.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Publisher.Features.Publish;
using System.ComponentModel;
using System.Linq;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti
{

    [ViewService]
    public class TagGroupsSnapshotService : ITagGroupsSnapshotService
    {
        private readonly ITagGroupsSnapshotDataProvider _data;

        public TagGroupsSnapshotService(ITagGroupsSnapshotDataProvider data) => _data = data;


        [Description("Retrieving tag groups")]
        public async Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken)
        {
            // Holds every group from every subject, including same-named duplicates, until the
            // merge below.
            var tagGroups = new List<TagGroup>();

            // References are awaited one after another, never in parallel. For example, Level{B,A}
            // from one subject and Level{A,C} from another become a single Level group with values
            // A,B,C.
            foreach (var departmentSubjectRef in subjectsReferences)
                tagGroups.AddRange(await _data.GetTagGroupsAsync(departmentSubjectRef, cancellationToken).ConfigureAwait(false));

            // group by tag group name and output a single group for each unique name
            return tagGroups
                .GroupBy(tagGroup => tagGroup.Name)
                .Select(group => new TagGroup
                {
                    Name = group.Key,
                    Values = group.SelectMany(v => v.Values).Distinct().Order().ToArray()
                })
                .OrderBy(tagGroup => tagGroup.Name)
                .ToArray();
        }
    }
}
