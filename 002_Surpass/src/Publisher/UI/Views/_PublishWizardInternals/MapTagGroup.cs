/*
 * Converts API tag groups into the publish feature's tag group model and maps a tag group type to
 * a display name.
 */
using Surpass.Api.Oapi.TagGroups;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

internal static class MapTagGroup
{
	public static Features.Publish.TagGroup From(Api.Oapi.TagGroups.TagGroup tagGroup)
	{
		// A null name becomes an empty string, and only the names of the tag values are kept.
		return new Features.Publish.TagGroup
		{
			Name = tagGroup.Name ?? string.Empty,
			Values = tagGroup.TagValues.Select(x => x.Name).ToArray()
		};
	}

	/// <summary>
	/// The match is exact; any other type throws NotSupportedException.
	/// </summary>
	public static string GetNameFromType(string type) => type switch
	{
		"LearningOutcome" => "Learning Outcomes",
		"Keywords" => "Keywords",
		"Unit" => "Units",
		_ => throw new NotSupportedException($"The mapping for type {type} of a tag group is not specified")
	};
}
