/*
 * Contract for loading tag groups across several subject references at once, returned together as
 * one array.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface ITagGroupsSnapshotService
{
    public Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken);
}
