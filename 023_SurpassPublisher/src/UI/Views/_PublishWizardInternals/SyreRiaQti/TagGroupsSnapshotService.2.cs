/*
 * Two async contracts for tag groups: one returns an array for several subject references, the
 * other a sequence for one subject reference.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public interface ITagGroupsSnapshotService
{
    Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken);
}

public interface ITagGroupsSnapshotDataProvider
{
    Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken);
}
