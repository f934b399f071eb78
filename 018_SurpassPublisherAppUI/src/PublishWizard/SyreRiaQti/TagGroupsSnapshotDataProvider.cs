/*
 * Fetches the tag groups of a subject that have any values and maps them for the wizard. Each
 * group returned without a name costs one extra request by id, and that group's type supplies a
 * display name through MapTagGroup.GetNameFromType.
 */
using Surpass.Api;
using Surpass.Api.Oapi.TagGroups;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public class TagGroupsSnapshotDataProvider : ITagGroupsSnapshotDataProvider
{
    private readonly ISurpassOapi _oapi;

    public TagGroupsSnapshotDataProvider(ISurpassOapi oapi)
    {
        _oapi = oapi;
    }


    public async Task<IEnumerable<TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken)
    {
        var filter = new TagGroupFilter { SubjectReference = subjectReference, HasAnyValues = true };
        var tagGroups = await GetTagGroupsAsync(filter, cancellationToken).ConfigureAwait(false);
        for (var i = 0; i < tagGroups.Length; i++)
        {
            if (tagGroups[i].Name is null)
            {
                var tagGroup = await GetTagGroupAsync(tagGroups[i].Id, cancellationToken).ConfigureAwait(false);
                // The array slot is replaced with a record copy carrying the derived name, so the
                // later mapping sees it; an unknown type stops the whole call with
                // NotSupportedException.
                tagGroups[i] = tagGroups[i] with
                {
                    Name = MapTagGroup.GetNameFromType(tagGroup.Type),
                };
            }
        }
        return tagGroups.Select(MapTagGroup.From).ToArray();
    }

    private async Task<Api.Oapi.TagGroups.TagGroup[]> GetTagGroupsAsync(TagGroupFilter filter, CancellationToken cancellationToken)
    {
        return (await _oapi.TagGroups.GetAsync(filter, cancellationToken).ConfigureAwait(false)).Results;
    }

    private async Task<TagGroupById> GetTagGroupAsync(long id, CancellationToken cancellationToken)
    {
        return (await _oapi.TagGroups.GetAsync(id, cancellationToken).ConfigureAwait(false)).Response;
    }
}
