/*
 * Maps an item's tag groups to reporting group identifiers and packs them into one metadata field
 * labelled "reporting_groups". A setting matches when its tag group name equals a tag group's name
 * and that group contains a tag value equal to the setting's tag value name. Each match adds the
 * setting's Ident as one list entry. With no matches at all, TryExport returns false and a null
 * field.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Exports a <see cref="QtimetadatafieldType"/> which defines the reporting groups the
/// item has been mapped to
/// </summary>
public class ReportingGroupsMetadataExporter
{
    private const string _reportingGroupsMetadataFieldLabel = "reporting_groups";

    public bool TryExport(
        IEnumerable<TagGroup> tagGroups,
        IEnumerable<ReportingGroupSettings> settings,
        [NotNullWhen(true)] out QtimetadatafieldType? reportingGroupsMetadata)
    {
        var reportingGroupValues = new List<SyreriaEntryType>();

        foreach(var tagGroup in tagGroups)
        {
            // Matching uses string equality, so names must match exactly, including case. For
            // example, group "Topic" with values "Algebra" and "Geometry" matches a Topic/Algebra
            // setting but not a Topic/Calculus one. Entries are not de-duplicated, so two tag
            // groups with the same name add a matching Ident twice.
            var reportingGroupMetadataValues = settings.Where(
                s =>
                    s.TagGroupName == tagGroup.Name
                    && tagGroup.TagValues.Any(tv => tv.Value == s.TagValueName)
            )
            .Select(
                setting => new SyreriaEntryType
                { Value = setting.Ident });

            reportingGroupValues.AddRange(reportingGroupMetadataValues);
        }

        if (!reportingGroupValues.Any())
        {
            reportingGroupsMetadata = null;
            return false;
        }

        reportingGroupsMetadata = new QtimetadatafieldType
        {
            Fieldlabel = _reportingGroupsMetadataFieldLabel,
            Fieldentry = new QtimetadatafieldentryType
            {
                SyreriaList = new SyreriaListType
                {
                    EvsanorEntryField = reportingGroupValues
                }
            }
        };

        return true;
    }
}
