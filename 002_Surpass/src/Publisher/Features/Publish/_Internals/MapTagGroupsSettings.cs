/*
 * Converts the publisher's tag-group settings into the tag-group settings of either the QTI
 * exporter or the spreadsheet exporter. Both public methods pass a mode switch to one shared
 * helper. For Customise only, that helper first widens the chosen group names with their known
 * alternative spellings, so a group picked under one name also matches its aliases. IncludeAll and
 * OmitAll map straight to the exporter's matching mode and carry no names.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

internal static class MapTagGroupsSettings
{
    public static Surpass.Export.SyreRia.TagGroupsExportSettings ToQtiExportSetting(TagGroupsSettings tagGroupOptions) =>
        ToExportSetting(tagGroupOptions,
            options  =>
            {
                // An ExportMode outside the three known values throws NotImplementedException;
                // only Customise copies the group names across.
                return options.ExportMode switch
                {
                    TagExportMode.IncludeAll => new Surpass.Export.SyreRia.TagGroupsExportSettings()
                    {
                        ExportMode = Surpass.Export.SyreRia.TagExportMode.IncludeAll,
                    },
                    TagExportMode.OmitAll => new Surpass.Export.SyreRia.TagGroupsExportSettings()
                    {
                        ExportMode = Surpass.Export.SyreRia.TagExportMode.OmitAll,
                    },
                    TagExportMode.Customise => new Surpass.Export.SyreRia.TagGroupsExportSettings()
                    {
                        ExportMode = Surpass.Export.SyreRia.TagExportMode.Customise,
                        GroupsNames = options.GroupsNames,
                    },
                    _ => throw new System.NotImplementedException(),
                };
            });

    /// <summary>
    /// Same mapping as ToQtiExportSetting, built from the spreadsheet exporter's own types.
    /// </summary>
    public static Surpass.Export.Spreadsheet.TagGroupsExportSettings ToSpreadsheetExportSetting(TagGroupsSettings tagGroupOptions) =>
        ToExportSetting(tagGroupOptions,
            options => options.ExportMode switch
            {
                TagExportMode.IncludeAll => new Surpass.Export.Spreadsheet.TagGroupsExportSettings()
                {
                    ExportMode = Surpass.Export.Spreadsheet.TagExportMode.IncludeAll,
                },
                TagExportMode.OmitAll => new Surpass.Export.Spreadsheet.TagGroupsExportSettings()
                {
                    ExportMode = Surpass.Export.Spreadsheet.TagExportMode.OmitAll,
                },
                TagExportMode.Customise => new Surpass.Export.Spreadsheet.TagGroupsExportSettings()
                {
                    ExportMode  = Surpass.Export.Spreadsheet.TagExportMode.Customise,
                    GroupsNames = options.GroupsNames,
                },
                _ => throw new System.NotImplementedException(),
            });

    /// <summary>
    /// The alias step runs only for Customise, because IncludeAll and OmitAll carry no group names.
    /// The factory then receives a copy with the aliases added, so the caller's settings keep their
    /// names.
    /// </summary>
    private static T ToExportSetting<T>(TagGroupsSettings tagGroupOptions, System.Func<TagGroupsSettings, T> createSetting)
    {
        if (tagGroupOptions.ExportMode == TagExportMode.Customise)
        {
            tagGroupOptions = tagGroupOptions with { GroupsNames = AddTagGroupsAliases(tagGroupOptions.GroupsNames) };
        }

        return createSetting(tagGroupOptions);
    }

    /// <summary>
    /// Each alias list is added whole when any one of its names appears in the input, and
    /// duplicates are then dropped. For example, Keyword and Topic become Keyword, Topic and
    /// Keywords, each once. Matching uses plain string equality, so it is case-sensitive and
    /// "keywords" adds nothing.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<string> AddTagGroupsAliases(System.Collections.Generic.IEnumerable<string> tagGroups)
    {
        // These three checks run immediately, but the Concat and Distinct steps below are
        // deferred. The returned sequence is therefore rebuilt from the original input each time
        // it is enumerated.
        var containsKeywordGroup = tagGroups.Any(x => _keywordTagGroupAliases.Contains(x));
        var containsLearningOutcomeGroup = tagGroups.Any(x => _learningOutcomeTagGroupAliases.Contains(x));
        var containsUnitGroup = tagGroups.Any(x => _unitTagGroupAliases.Contains(x));

        if (containsKeywordGroup)
            tagGroups = tagGroups.Concat(_keywordTagGroupAliases);

        if (containsLearningOutcomeGroup)
            tagGroups = tagGroups.Concat(_learningOutcomeTagGroupAliases);

        if (containsUnitGroup)
            tagGroups = tagGroups.Concat(_unitTagGroupAliases);

        return tagGroups.Distinct();
    }

    /// <summary>
    /// Alias groups: any one name from a group brings in every other name of that group.
    /// </summary>
    private static readonly string[] _keywordTagGroupAliases            = new[] { "Keywords", "Keyword" };
    private static readonly string[] _learningOutcomeTagGroupAliases    = new[] { "Learning Outcomes", "LearningOutcome", "LearningOutcomes" };
    private static readonly string[] _unitTagGroupAliases               = new[] { "Unit", "Units" };
}
