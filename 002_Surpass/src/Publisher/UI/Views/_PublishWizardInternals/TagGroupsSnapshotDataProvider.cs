/*
 * Loads the tag groups that have values for a subject from the OAPI and converts them to the
 * publish feature model. Groups returned without a name are fetched again by id, one request each,
 * and their type is mapped to a display name before conversion.
 */
using Surpass.Api;
using Surpass.Api.Oapi.TagGroups;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class TagGroupsSnapshotDataProvider : ITagGroupsSnapshotDataProvider
{
	private readonly ISurpassOapi _oapi;

	public TagGroupsSnapshotDataProvider(ISurpassOapi oapi)
	{
		_oapi = oapi;
	}

	public async Task<IEnumerable<Features.Publish.TagGroup>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken)
	{
		// HasAnyValues keeps groups without any tag values out of the results.
		var filter = new TagGroupFilter
		{
			SubjectReference = subjectReference,
			HasAnyValues = true
		};

		var tagGroups = await GetTagGroupsAsync(filter, cancellationToken).ConfigureAwait(false);

		// Unnamed entries are replaced in place with record copies, so the array keeps its order.
		for (var i = 0; i < tagGroups.Length; i++)
		{
			if (tagGroups[i].Name is null)
			{
				var tagGroupById = await GetTagGroupAsync(tagGroups[i].Id, cancellationToken).ConfigureAwait(false);

				// An unknown type makes GetNameFromType throw, which fails the whole call.
				tagGroups[i] = tagGroups[i] with { Name = MapTagGroup.GetNameFromType(tagGroupById.Type) };
			}
		}

		var result = tagGroups
			.Select(MapTagGroup.From)
			.ToArray();

		return result;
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
