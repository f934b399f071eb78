/*
 * Fetches the tag groups for a single subject reference for the publish wizard.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface ITagGroupsSnapshotDataProvider
{
    Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken);
}
