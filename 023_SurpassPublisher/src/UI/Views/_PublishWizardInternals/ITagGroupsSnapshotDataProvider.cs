/*
 * Contract for loading tag groups for one subject, identified by its string reference, with
 * cancellation.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface ITagGroupsSnapshotDataProvider
{
    public Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken);
}
