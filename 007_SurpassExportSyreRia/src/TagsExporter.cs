/*
 * Turns an item's tag groups into metadata fields, one per group name, according to the export
 * settings. OmitAll skips ordinary tags, Customise keeps only the groups named in the settings,
 * and any other mode keeps every group. Values longer than 256 characters are dropped, repeated
 * name/value pairs are removed, and values are gathered by group name into a list entry. For
 * adaptive tests, groups named IRT_A, IRT_B or IRT_C are also exported as single-value fields
 * under their mapped labels, whatever the export mode.
 */
using System.Collections.Generic;
using System.Linq;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class TagsExporter
    : ITagsExporter
{

    // tag group name => IRT parameter metadata tag
    private static readonly Dictionary<string, string> _IRTTagGroupMappingRules = new()
        {
            { "IRT_A", "syreria_IRTa" },
            { "IRT_B", "syreria_IRTb" },
            { "IRT_C", "syreria_IRTc" }
        };

    public IEnumerable<QtimetadatafieldType> Export(IEnumerable<TagGroup> tagGroups, ExportSettings settings)
    {
        var tags = new List<QtimetadatafieldType>();
        var exportMode = settings.TagGroups.ExportMode;
        if (exportMode != TagExportMode.OmitAll)
        {
            var groupsToExport = exportMode == TagExportMode.Customise
                ? tagGroups.Where(tg => settings.TagGroups.GroupsNames.Contains(tg.Name))
                : tagGroups;

            // Pairs are grouped by name rather than by group object, so two groups with the same
            // name merge into one field. For example, "Topic" with "A", "A" and "B" gives one
            // "Topic" field listing A and B.
            tags = groupsToExport.SelectMany(tg => tg.TagValues.Select(t => (tg.Name, t.Value)))
                .Where(t => t.Value.Length <= 256)
                .Distinct()
                .ToLookup(t => t.Name, t => t.Value)
                .Select(tg => ExportTagGroup(tg.Key, tg))
                .ToList();
        }

        // IRT fields are built from the unfiltered tag groups and skip the length check. AddRange
        // enumerates them at once, so an exception from Single surfaces inside Export.
        if (settings.IsAdaptiveTest)
        {
            tags.AddRange(ExportIRTMetadata(tagGroups));
        }

        return tags;
    }

    /// <summary>
    /// Converts IRT parameters item's tag groups into metadata
    /// </summary>
    /// <param name="tagGroups">Item's tag groups</param>
    /// <returns>Qti metadata defining IRT parameters</returns>
    private static IEnumerable<QtimetadatafieldType> ExportIRTMetadata(IEnumerable<TagGroup> tagGroups)
    {
        // Group names match regardless of case, so "irt_a" maps to "syreria_IRTa". Single throws
        // unless the matched group holds exactly one value.
        return tagGroups.Where(group => _IRTTagGroupMappingRules.ContainsKey(group.Name.ToUpperInvariant()))
            .Select(tg => ExportTagGroup(_IRTTagGroupMappingRules[tg.Name.ToUpperInvariant()],
                tg.TagValues.Single().Value));
    }

    /// <summary>
    /// Single-value form: the value goes directly into the field entry. This is the form used for
    /// IRT parameters.
    /// </summary>
    private static QtimetadatafieldType ExportTagGroup(string groupName, string tagValue)
    {
        return new QtimetadatafieldType
        {
            Fieldlabel = groupName,
            Fieldentry = new QtimetadatafieldentryType
            {
                Value = tagValue
            }
        };
    }


    /// <summary>
    /// List form: each value becomes one entry in the field's list, in the order given.
    /// </summary>
    private static QtimetadatafieldType ExportTagGroup(string groupName, IEnumerable<string> tagValues)
    {
        return new QtimetadatafieldType
        {
            Fieldlabel = groupName,
            Fieldentry = new QtimetadatafieldentryType
            {
                SyreriaList = new SyreriaListType
                {
                    EvsanorEntryField = tagValues.Select(ExportTagValue).ToList()
                }
            }
        };
    }

    private static SyreriaEntryType ExportTagValue(string tagValue)
    {
        return new SyreriaEntryType
        {
            Value = tagValue
        };
    }
}
