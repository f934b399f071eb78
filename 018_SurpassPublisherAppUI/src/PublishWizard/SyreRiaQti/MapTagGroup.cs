/*
 * Converts a tag group into the wizard's TagGroup with a non-null name and its value names.
 */
using Surpass.Api.Oapi.TagGroups;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

internal static class MapTagGroup
{
    static public TagGroup From(Api.Oapi.TagGroups.TagGroup tagGroup)
    {
        return new TagGroup
        {
            Name = tagGroup.Name ?? String.Empty,
            Values = tagGroup.TagValues.Select(x => x.Name).ToArray(),
        };
    }

    /// <summary>
    /// Gives display names for the three known tag group types; any other type throws
    /// NotSupportedException.
    /// </summary>
    public static string GetNameFromType(string type) => type switch {
        "LearningOutcome" => "Learning Outcomes",
        "Keywords" => "Keywords",
        "Unit" => "Units",
        _ => throw new NotSupportedException($"The mapping for type {type} of a tag group is not specified"),
    };
}
