/*
 * Turns an item's tag groups into QTI metadata fields according to the export settings. Ordinary
 * tag groups become one list-valued field per group name, filtered by the tag export mode.
 * Adaptive tests additionally get single-value IRT fields under mapped labels.
 */
using System;
using System.Collections.Generic;
using Surpass.ItemPorting.SyreRia.Serialization;
using System.Linq;

namespace Surpass.ItemPorting.SyreRia
{
    public class TagsExporter : ITagsExporter
    {
        /// <summary>
        /// Source group names are matched case-insensitively by upper-casing them before the
        /// lookup, so "irt_a" also maps to "syreria_IRTa".
        /// </summary>
        private static readonly Dictionary<string, string> _IRTTagGroupMappingRules = new Dictionary<string, string>()
        {
            { "IRT_A", "syreria_IRTa" },
            { "IRT_B", "syreria_IRTb" },
            { "IRT_C", "syreria_IRTc" }
        };

        public IEnumerable<QtimetadatafieldType> Export(IEnumerable<TagGroup> tagGroups, ExportSettings settings)
        {
            List<QtimetadatafieldType> metadata = new List<QtimetadatafieldType>();

            // OmitAll skips ordinary tags only. The IRT fields below are still added for adaptive
            // tests, built from the unfiltered groups.
            if (settings.TagGroups.ExportMode != TagExportMode.OmitAll)
            {
                var tagGroupsToExport = settings.TagGroups.ExportMode switch
                {
                    TagExportMode.Customise => tagGroups.Where(tg => settings.TagGroups.GroupsNames.Contains(tg.Name)),
                    _ => tagGroups
                };

                // Values longer than 256 characters are dropped, and repeated (name, value) pairs
                // are removed before grouping by name, so groups sharing a name merge. For
                // example, "Topic" with A, A, B plus a second "Topic" with C yields one field
                // listing A, B, C.
                metadata = tagGroupsToExport.SelectMany(tg => tg.TagValues.Select(t => (tg.Name, t.Value)))
                    .Where(t => t.Value.Length <= 256)
                    .Distinct()
                    .ToLookup(t => t.Name, t => t.Value)
                    .Select(tg => ExportTagGroup(tg.Key, tg))
                    .ToList();
            }

            if (settings.IsAdaptiveTest)
            {
                metadata.AddRange(ExportIRTMetadata(tagGroups));
            }

            return metadata;
        }

        /// <summary>
        /// Each matching IRT group must carry exactly one value, because Single throws otherwise.
        /// Such a group can also appear in the ordinary list form under its own name if it is not
        /// filtered out.
        /// </summary>
        private static IEnumerable<QtimetadatafieldType> ExportIRTMetadata(IEnumerable<TagGroup> tagGroups) =>
            tagGroups.Where(group => _IRTTagGroupMappingRules.ContainsKey(group.Name.ToUpperInvariant()))
            .Select(tg => ExportTagGroup(
                _IRTTagGroupMappingRules[tg.Name.ToUpperInvariant()],
                tg.TagValues.Single().Value));

        private static QtimetadatafieldType ExportTagGroup(string groupName, string tagValue) =>
            new()
            {
                Fieldlabel = groupName,
                Fieldentry = new QtimetadatafieldentryType
                {
                    Value = tagValue
                }
            };


        private static QtimetadatafieldType ExportTagGroup(string groupName, IEnumerable<string> tagValues) =>
            new()
            {
                Fieldlabel = groupName,
                Fieldentry = new QtimetadatafieldentryType
                {
                    SyreriaList = new SyreriaListType
                    {
                        EvsanorEntryField = tagValues.Select(ExportTagValue).ToList()
                    }
                },
            };

        private static SyreriaEntryType ExportTagValue(string tagValue) =>
            new()
            {
                Value = tagValue,
            };
    }
}
