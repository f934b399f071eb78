/*
 * Gathers tag groups for several subject references into one array for the publish wizard.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface ITagGroupsSnapshotService
{
    Task<TagGroup[]> GetTagGroupsAsync(IEnumerable<string> subjectsReferences, CancellationToken cancellationToken);
}
