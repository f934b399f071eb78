/*
 * Collects tag groups for several subjects and merges them. Each subject reference is queried in
 * turn from the data provider. The groups are then merged by name, with their values deduplicated
 * and sorted. The result is ordered by group name, so a name shared by several subjects appears
 * once.
 */
using Surpass.Publisher.Features.Publish;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

[ViewService]
public class TagGroupsSnapshotService : ITagGroupsSnapshotService
{
  private readonly ITagGroupsSnapshotDataProvider _data;

  public TagGroupsSnapshotService(
    ITagGroupsSnapshotDataProvider data)
  {
    _data = data;
  }

  [Description("Retrieving tag groups")]
  public async Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken)
  {
    var tagGroups = new List<TagGroup>();
    // References are awaited one after another, and the cancellation token is passed to every
    // call.
    foreach (var reference in subjectsReferences)
    {
      tagGroups.AddRange(
        await _data.GetTagGroupsAsync(reference, cancellationToken).ConfigureAwait(false)
      );
    }

    // Example: one subject gives Level [2,1] and another gives Level [1,3]; the merge yields a
    // single Level group with values [1,2,3].
    return tagGroups.GroupBy(tagGroup => tagGroup.Name).Select(group => new TagGroup
    {
      Name = group.Key,
      Values = group
        .SelectMany(v => v.Values)
        .Distinct()
        .Order()
        .ToArray()
    }).OrderBy(tagGroup => tagGroup.Name).ToArray();
  }
}
