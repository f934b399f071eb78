/*
 * Turns the publisher's tag group settings into the tag export setting of the QTI or the
 * spreadsheet exporter. Both public methods go through ToExportSetting. It runs the alias step on
 * the group names only in Customise mode, then hands the same settings to a target-specific
 * switch.
 */
using System.Linq;

namespace Surpass.Publisher.Features.Publish._Internals;

internal static class MapTagGroupsSettings
{
    /// <summary>
    /// Matching against these arrays is case-sensitive, because Contains on a string array uses
    /// default string equality.
    /// </summary>
    private static readonly string[] _keywordTagGroupAliases = ["Keywords", "Keyword"];
    private static readonly string[] _learningOutcomeTagGroupAliases = ["Learning Outcomes", "LearningOutcome", "LearningOutcomes"];
    private static readonly string[] _unitTagGroupAliases = ["Unit", "Units"];

    public static Export.SyreRia.TagGroupsExportSettings ToQtiExportSetting(TagGroupsSettings tagGroupOptions)
    {
        return ToExportSetting(tagGroupOptions, (options) =>
        {
            // Only Customise carries GroupsNames across; IncludeAll and OmitAll leave it at its
            // default. Any ExportMode value outside the three named ones throws
            // NotImplementedException.
            return options.ExportMode switch
            {
                TagExportMode.IncludeAll => new Export.SyreRia.TagGroupsExportSettings
                {
                    ExportMode = Export.SyreRia.TagExportMode.IncludeAll,
                },
                TagExportMode.OmitAll => new Export.SyreRia.TagGroupsExportSettings
                {
                    ExportMode = Export.SyreRia.TagExportMode.OmitAll,
                },
                TagExportMode.Customise => new Export.SyreRia.TagGroupsExportSettings
                {
                    ExportMode = Export.SyreRia.TagExportMode.Customise,
                    GroupsNames = options.GroupsNames,
                },
                _ => throw new NotImplementedException()
            };
        });
    }

    public static Export.Spreadsheet.TagGroupsExportSettings ToSpreadsheetExportSetting(TagGroupsSettings tagGroupOptions)
    {
        // Mirrors the QTI switch but builds the spreadsheet exporter's types.
        return ToExportSetting(tagGroupOptions, (options) =>
        {
            return options.ExportMode switch
            {
                TagExportMode.IncludeAll => new Export.Spreadsheet.TagGroupsExportSettings
                {
                    ExportMode = Export.Spreadsheet.TagExportMode.IncludeAll,
                },
                TagExportMode.OmitAll => new Export.Spreadsheet.TagGroupsExportSettings
                {
                    ExportMode = Export.Spreadsheet.TagExportMode.OmitAll,
                },
                TagExportMode.Customise => new Export.Spreadsheet.TagGroupsExportSettings
                {
                    ExportMode = Export.Spreadsheet.TagExportMode.Customise,
                    GroupsNames = options.GroupsNames,
                },
                _ => throw new NotImplementedException()
            };
        });
    }

    /// <summary>
    /// createSetting receives the same settings object that was passed in, after the alias step
    /// when the mode is Customise.
    /// </summary>
    private static T ToExportSetting<T>(TagGroupsSettings tagGroupOptions, Func<TagGroupsSettings, T> createSetting)
    {
        if (tagGroupOptions.ExportMode == TagExportMode.Customise)
        {
            AddTagGroupsAliases(tagGroupOptions.GroupsNames);
        }

        return createSetting(tagGroupOptions);
    }

    /// <summary>
    /// Each check scans the sequence as built so far, and Concat and Distinct are deferred LINQ
    /// calls on the local tagGroups variable. For example, Unit and Keywords become Unit, Keywords,
    /// Keywords, Keyword, Unit, Units, then distinct Unit, Keywords, Keyword, Units.
    /// </summary>
    private static void AddTagGroupsAliases(IEnumerable<string> tagGroups)
    {
        if (tagGroups.Any(x => _keywordTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_keywordTagGroupAliases);
        }

        if (tagGroups.Any(x => _learningOutcomeTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_learningOutcomeTagGroupAliases);
        }

        if (tagGroups.Any(x => _unitTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_unitTagGroupAliases);
        }

        tagGroups = tagGroups.Distinct();
    }
}
