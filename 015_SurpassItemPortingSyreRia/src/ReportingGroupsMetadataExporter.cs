using Surpass.ItemPorting.SyreRia.Serialization;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Exports reporting group settings QTI-compatible metadata format.
/// </summary>
public class ReportingGroupsMetadataExporter
{
    private const string _reportingGroupsMetadataFieldLabel = "reporting_groups";

    /// <summary>
    /// Exports reporting groups metadata according to provided metadata. 
    /// Result is <see langword="null"/> if no metadata is provided or if provided metadata doesn't match tag groups.
    /// </summary>
    /// <param name="tagGroups">Metadata tag groups.</param>
    /// <param name="settings">Reporting group export settings.</param>
    /// <param name="reportingGroupsMetadata">Resulting Item-level reporting groups metadata.</param>
    public bool TryExport(IEnumerable<TagGroup> tagGroups, IEnumerable<ReportingGroupSettings> settings, [NotNullWhen(returnValue: true)] out QtimetadatafieldType? reportingGroupsMetadata)
    {
        var reportingGroupIds = new List<SyreriaEntryType>();

        foreach (var tagGroup in tagGroups)
        {
            // A setting matches when its group name equals the tag group's name and the group
            // holds a tag whose value equals the setting's value name. Both are exact,
            // case-sensitive comparisons.
            var settingsMatchingTagGroup = settings
                .Where(setting => setting.TagGroupName == tagGroup.Name &&
                    tagGroup.TagValues.Any(value => value.Value == setting.TagValueName))
                .Select(setting => new SyreriaEntryType
                {
                    Value = setting.Ident,
                });

            // Nothing is deduplicated: repeated tag groups or settings add repeated idents, in
            // tag-group order.
            reportingGroupIds.AddRange(settingsMatchingTagGroup);
        }

        // When nothing matches, the result is null and false rather than an empty list.
        if (!reportingGroupIds.Any())
        {
            reportingGroupsMetadata = null;
            return false;
        }

        reportingGroupsMetadata = new QtimetadatafieldType()
        {
            Fieldlabel = _reportingGroupsMetadataFieldLabel,
            Fieldentry = new QtimetadatafieldentryType()
            {
                SyreriaList = new SyreriaListType()
                {
                    EvsanorEntryField = reportingGroupIds,
                },
            },
        };

        return true;
    }
}
