/*
 * Turns a basic or adaptive test into a questestinterop assessment document and a separate
 * questestinterop item bank, along with media files and one export report per item. Every item
 * list passes through ProceedItemsExport, which flattens item sets, keeps one item per publish ID,
 * validates it, and exports it only when no error-level message was produced. Failures are
 * recorded as reports instead of being thrown. Exported items feed the section builders: one
 * default section for a basic test, or an optional intro, an adaptive section and an optional
 * outro for an adaptive test. Reporting groups come from the settings, and source materials
 * collected from items are inserted at the front of the item bank after the assessment document is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Surpass.Common.SurpassApi.Models;
using Surpass.Export.Core;
using Surpass.Export.Core.Annotations;
using Surpass.Export.Core.Extensions;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class AssessmentExporter : IAssessmentExporter
{
    private readonly IItemExporterFactory _exporterFactory;
    private readonly IItemValidatorFactory _validatorFactory;
    private readonly IUniqueIdGenerator _uniqueIdGenerator;
    /// <summary>
    /// Created here and reused for every reporting group of every export.
    /// </summary>
    private readonly ReportingGroupExporter _reportingGroupExporter;

    public AssessmentExporter(
        IItemExporterFactory exporterFactory,
        IItemValidatorFactory validatorFactory,
        IUniqueIdGenerator uniqueIdGenerator)
    {
        _exporterFactory = exporterFactory;
        _validatorFactory = validatorFactory;
        _uniqueIdGenerator = uniqueIdGenerator;
        _reportingGroupExporter = new ReportingGroupExporter();
    }

    /// <summary>
    /// All exported items go into one list, which is both the item bank and the content of the
    /// single section; the returned reports are only the per-item ones.
    /// </summary>
    public AssessmentExportResult ExportBasicAssessment(BasicTest test, ExportSettings settings)
    {
        var (items, sourceMaterials, medias, itemReports) = ProceedItemsExport(test.Items, settings);

        var xml = new QuestestinteropType();
        xml.Item.AddRange(items);

        var reportingGroups = ProceedReportingGroupsExport(settings.Reporting);

        // The section is built from xml.Item before PrependSourceMaterials inserts into that same
        // list in the next step.
        var xmlDocument = GenerateAssessment(xml.Item, reportingGroups, settings);

        PrependSourceMaterials(xml, sourceMaterials);

        return new AssessmentExportResult(xmlDocument, xml, medias, itemReports);
    }

    /// <summary>
    /// Exports four item groups separately and merges their source materials, media and reports;
    /// the reports begin with the pool validator's findings for the whole test.
    /// </summary>
    public AssessmentExportResult ExportAdaptiveAssessment(AdaptiveTest test, ExportSettings settings)
    {
        var validationErrors = AdaptiveTestPoolsValidator.Validate(test);

        // Intro and outro items are exported with IsAdaptiveTest switched off in a copy of the
        // settings; experimental and adaptive items keep the caller's settings.
        var (introItems, sourceMaterials, medias, introItemReports) = ProceedItemsExport(test.IntroItems, settings with { IsAdaptiveTest = false });
        validationErrors = validationErrors.Concat(introItemReports);

        // For example, experimental publish IDs A and B with adaptive IDs B and C leave only A
        // here; ExceptBy also yields each remaining publish ID once.
        var (experimentalItems, sourceMaterials1, medias1, expItemReports) = ProceedItemsExport(test.ExperimentalItems.ExceptBy(test.Items.Select(x => x.PublishId), item => item.PublishId).ToArray(), settings);
        // Union and Concat are deferred, so these merged sequences are evaluated only when the
        // result is consumed, and duplicates are then dropped by the element types' equality.
        sourceMaterials = sourceMaterials.Union(sourceMaterials1);
        medias = medias.Union(medias1);
        validationErrors = validationErrors.Concat(expItemReports);

        // Unlike the experimental filter, items shared with the experimental list are kept here
        // and appear only in the adaptive set.
        var (adaptiveItems, sourceMaterials2, medias2, adaptiveItemReports) = ProceedItemsExport(test.Items.ToArray(), settings);
        sourceMaterials = sourceMaterials.Union(sourceMaterials2);
        medias = medias.Union(medias2);
        validationErrors = validationErrors.Concat(adaptiveItemReports);

        var (outroItems, sourceMaterials3, medias3, outroItemReports) = ProceedItemsExport(test.OutroItems, settings with { IsAdaptiveTest = false });
        sourceMaterials = sourceMaterials.Union(sourceMaterials3);
        medias = medias.Union(medias3);
        validationErrors = validationErrors.Concat(outroItemReports);

        var reportingGroups = ProceedReportingGroupsExport(settings.Reporting);

        // Sections are built from the four separately exported lists, while the bank below lists
        // them in the order intro, experimental, adaptive, outro before source materials are
        // prepended.
        var xmlDocument = GenerateAdaptiveAssessment(introItems, experimentalItems, adaptiveItems, outroItems, reportingGroups, settings);
        var xml = new QuestestinteropType();
        xml.Item.AddRange(introItems);
        xml.Item.AddRange(experimentalItems);
        xml.Item.AddRange(adaptiveItems);
        xml.Item.AddRange(outroItems);

        PrependSourceMaterials(xml, sourceMaterials);

        return new AssessmentExportResult(xmlDocument, xml, medias, validationErrors);
    }

    /// <summary>
    /// Turns one list of items into exported item elements, the de-duplicated media and source
    /// materials they reference, and one report per distinct item.
    /// </summary>
    private (
        IEnumerable<ItemType> Items,
        IEnumerable<ItemType> SourceMaterials,
        IEnumerable<FileEntry> Medias,
        IEnumerable<ItemExportReport>) ProceedItemsExport(IEnumerable<Item> items, ExportSettings settings)
    {
        var itemList = new List<ItemType>();
        var medias = new HashSet<FileEntry>();
        var validationErrors = new List<ItemExportReport>();
        var sourceMaterials = new HashSet<ItemType>();

        // After flattening, DistinctBy keeps the first item seen for each PublishId, so a repeated
        // item is exported once and reported once.
        items = items.FlatItemSets().DistinctBy(x => x.PublishId);

        foreach (var item in items)
        {
            var (itemData, validationResult) = ProceedItem(item, settings);

            // A null result means the item was unsupported, failed validation or threw during
            // export; its messages are still reported below.
            if (itemData is not null)
            {
                itemList.Add(itemData.Item);
                medias.UnionWith(itemData.Medias);
                sourceMaterials.UnionWith(itemData.SourceMaterials);
            }

            // A report is added for every item, including successfully exported ones, whose
            // message list may be empty or hold only non-error levels.
            validationErrors.Add(new ItemExportReport(item.PublishId, validationResult));
        }

        return (itemList, sourceMaterials, medias, validationErrors);
    }

    /// <summary>
    /// Returns exported data only when a validator and an exporter exist, validation has no
    /// error-level message and the exporter does not throw; otherwise the data is null and the
    /// messages explain why.
    /// </summary>
    private (ItemExportResult? ItemData, IEnumerable<ErrorMessage> ValidationResult) ProceedItem(Item item, ExportSettings settings)
    {
        if (!TryResolveValidatorAndExporter(item, out var validator, out var exporter))
        {
            return (null, [new ErrorMessage(ErrorLevel.Error, "Item type is not supported.")]);
        }

        var validationResult = validator.Validate(item, settings);
        // Warnings and other non-error levels do not block export and travel with the result.
        if (validationResult.Any(x => x.Level == ErrorLevel.Error))
        {
            return (null, validationResult);
        }

        try
        {
            return (exporter.Export(item, settings), validationResult);
        }
        catch (Exception ex)
        {
            // An exception from the exporter becomes an extra error message after the validator's
            // messages, so one failing item does not abort the whole export.
            var newValidationResult = validationResult.Append(new ErrorMessage(ErrorLevel.Error, $"Export error: {ex.Message}"));
            return (null, newValidationResult);
        }
    }

    /// <summary>
    /// Resolution uses the item's runtime type; any exception from either factory is treated as an
    /// unsupported type, and both outputs are set to null.
    /// </summary>
    private bool TryResolveValidatorAndExporter(Item item, [NotNullWhen(true)] out IItemValidator? validator, [NotNullWhen(true)] out IItemExporter? exporter)
    {
        try
        {
            var itemType = item.GetType();
            validator = _validatorFactory.GetValidator(itemType);
            exporter = _exporterFactory.CreateItemExporter(itemType);
            return true;
        }
        catch
        {
            validator = null;
            exporter = null;
            return false;
        }
    }

    /// <summary>
    /// Produces one exported group per configured group, all sharing the same ExcludeNonScoredItems
    /// and Scaling values; ToArray runs the exporter now rather than on each enumeration.
    /// </summary>
    private IEnumerable<SyreriaReportingGroupType> ProceedReportingGroupsExport(ReportingExportSettings settings)
    {
        return settings.Groups.Select(group =>
        {
            return _reportingGroupExporter.Export(group, settings.ExcludeNonScoredItems, settings.Scaling);
        }).ToArray();
    }

    /// <summary>
    /// Builds an assessment with a single section, produced by DefaultSectionExporter from all
    /// items. The ident, title, reporting groups and hotkey setting come from the settings.
    /// </summary>
    private QuestestinteropType GenerateAssessment(IEnumerable<ItemType> items, IEnumerable<SyreriaReportingGroupType> reportingGroups, ExportSettings settings)
    {
        var sectionExporter = new DefaultSectionExporter(_uniqueIdGenerator);
        var section = sectionExporter.Export(items);

        var xmlDocument = new QuestestinteropType
        {
            Assessment = new AssessmentType
            {
                Ident = settings.AssessmentIdent,
                Title = settings.AssessmentTitle,
                Reportinggroup = [.. reportingGroups],
                Section = {
                    section
                },
                Assessproc_Extension = new Assessproc_ExtensionType
                {
                    AssessmentControl = new SyreriaAssessmentcontrolType
                    {
                        DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled
                    }
                }
            }
        };

        return xmlDocument;
    }

    /// <summary>
    /// Unlike the basic form, this sets sequential ordering and adds sections in a fixed order:
    /// intro if non-empty, the adaptive section always, then outro if non-empty.
    /// </summary>
    private QuestestinteropType GenerateAdaptiveAssessment(IEnumerable<ItemType> introContentItems, IEnumerable<ItemType> experimentalContentItems, IEnumerable<ItemType> adaptiveContentItems, IEnumerable<ItemType> outroContentItems, IEnumerable<SyreriaReportingGroupType> reportingGroups, ExportSettings settings)
    {
        var xmlDocument = new QuestestinteropType
        {
            Assessment = new AssessmentType
            {
                Ident = settings.AssessmentIdent,
                Title = settings.AssessmentTitle,
                Reportinggroup = [.. reportingGroups],
                Selection_Ordering = new Selection_OrderingType
                {
                    Order = new OrderType
                    {
                        Order_Type = "Sequential"
                    }
                },
                Assessproc_Extension = new Assessproc_ExtensionType
                {
                    AssessmentControl = new SyreriaAssessmentcontrolType
                    {
                        DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled
                    }
                }
            }
        };

        if (introContentItems.Any())
        {
            var introSectionExporter = new IntroSectionExporter();
            var introSection = introSectionExporter.Export(introContentItems);
            xmlDocument.Assessment.Section.Add(introSection);
        }

        // The adaptive section is added even when both the experimental and adaptive lists are
        // empty.
        var adaptiveSectionExporter = new AdaptiveSectionExporter(_uniqueIdGenerator);
        var adaptiveSection = adaptiveSectionExporter.Export(experimentalContentItems, adaptiveContentItems);
        xmlDocument.Assessment.Section.Add(adaptiveSection);

        if (outroContentItems.Any())
        {
            var outroSectionExporter = new OutroSectionExporter();
            var outroSection = outroSectionExporter.Export(outroContentItems);
            xmlDocument.Assessment.Section.Add(outroSection);
        }

        return xmlDocument;
    }

    /// <summary>
    /// Inserting at a rising index keeps the materials' enumeration order: a bank [X, Y] with
    /// materials [S1, S2] becomes [S1, S2, X, Y].
    /// </summary>
    private static void PrependSourceMaterials(QuestestinteropType xml, IEnumerable<ItemType> sourceMaterials)
    {
        var i = 0;
        foreach (var sourceMaterial in sourceMaterials)
        {
            xml.Item.Insert(i, sourceMaterial);
            ++i;
        }
    }
}
