/*
 * Turns a basic or adaptive test into two QTI documents, one describing the assessment structure
 * and one holding the exported items, along with media files and a report for each item. Every
 * item goes through ProceedItemsExport, which flattens item sets, drops repeated PublishIds, then
 * validates and exports each item. Failures are recorded as report messages instead of being
 * thrown. Reporting groups are exported separately and attached to the assessment. Source
 * materials collected from the items are inserted at the front of the items document only after
 * the assessment has been generated.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;
using Surpass.Export.SyreRia.SectionExport;

namespace Surpass.Export.SyreRia;

public class AssessmentExporter : IAssessmentExporter
{
    private readonly IItemExporterFactory _exporterFactory;
    private readonly IItemValidatorFactory _validatorFactory;
    private readonly IUniqueIdGenerator _uniqueIdGenerator;
    private readonly ReportingGroupExporter _reportingGroupExporter;

    public AssessmentExporter(IItemExporterFactory exporterFactory, IItemValidatorFactory validatorFactory, IUniqueIdGenerator uniqueIdGenerator)
    {
        _exporterFactory = exporterFactory;
        _validatorFactory = validatorFactory;
        _uniqueIdGenerator = uniqueIdGenerator;
        _reportingGroupExporter = new ReportingGroupExporter();
    }

    /// <summary>
    /// All items go into one default section. GenerateAssessment runs before
    /// PrependSourceMaterials, so the section is built from the list while it still holds only the
    /// assessment items. The result's first slot receives the assessment document and its second
    /// slot the items document.
    /// </summary>
    public AssessmentExportResult ExportBasicAssessment(BasicTest test, ExportSettings settings)
    {
        var (assessmentItems, sourceMaterialsItems, fileEntries, itemExportsReports) = ProceedItemsExport(test.Items, settings);
        var questestInterop = new QuestestinteropType();
        questestInterop.Item.AddRange(assessmentItems);
        var reportingGroups = ProceedReportingGroupsExport(settings.Reporting);
        var xml = GenerateAssessment(questestInterop.Item, reportingGroups, settings);
        PrependSourceMaterials(questestInterop, sourceMaterialsItems);
        
        return new AssessmentExportResult(xml, questestInterop, fileEntries, itemExportsReports);
    }

    /// <summary>
    /// Runs ProceedItemsExport four times, for intro, experimental, adaptive and outro items, in
    /// that order. Source materials and file entries are chained with Union at each step, so the
    /// outro variables end up holding the distinct union of all four stages. The report begins with
    /// the pool validator's messages, followed by each stage's item reports in stage order.
    /// </summary>
    public AssessmentExportResult ExportAdaptiveAssessment(AdaptiveTest test, ExportSettings settings)
    {
        var report = AdaptiveTestPoolsValidator.Validate(test);

        var (introItems, introSourceMaterials, introFileEntries, introItemExportsReports) =
            ProceedItemsExport(test.IntroItems, settings with {IsAdaptiveTest = false});
        report = report.Concat(introItemExportsReports);

        var (experimentalItems, experimentalSourceMaterials, experimentalFileEntries, experimentalItemExportsReports) =
            ProceedItemsExport(test.ExperimentalItems.ToArray(),
                settings);
        experimentalSourceMaterials = introSourceMaterials.Union(experimentalSourceMaterials);
        experimentalFileEntries = introFileEntries.Union(experimentalFileEntries);
        report = report.Concat(experimentalItemExportsReports);

        // у adaptiveItems убираем айдишки экспериментальных айтемов, чтобы они не попали в выгрузку второй раз
        var (adaptiveItems, adaptiveSourceMaterials, adaptiveFileEntries, adaptiveItemExportsReports) =
            ProceedItemsExport(test.Items.ExceptBy(test.ExperimentalItems.Select(x => x.PublishId), item => item.PublishId).ToArray(),
                settings);
        adaptiveSourceMaterials = experimentalSourceMaterials.Union(adaptiveSourceMaterials);
        adaptiveFileEntries = experimentalFileEntries.Union(adaptiveFileEntries);
        report = report.Concat(adaptiveItemExportsReports);

        var (outroItems, outroSourceMaterials, outroFileEntries, outroItemExportsReports) =
            ProceedItemsExport(test.OutroItems, settings with {IsAdaptiveTest = false});
        outroSourceMaterials = adaptiveSourceMaterials.Union(outroSourceMaterials);
        outroFileEntries = adaptiveFileEntries.Union(outroFileEntries);
        report = report.Concat(outroItemExportsReports);

        var reportingGroups = ProceedReportingGroupsExport(settings.Reporting);
        var assessmentContent =
            GenerateAdaptiveAssessment(introItems, experimentalItems, adaptiveItems, outroItems, reportingGroups, settings);

        // The items document lists the stages in order: intro, experimental, adaptive, outro. The
        // collected source materials are then placed ahead of all of them.
        var itemsContent = new QuestestinteropType();
        itemsContent.Item.AddRange(introItems);
        itemsContent.Item.AddRange(experimentalItems);
        itemsContent.Item.AddRange(adaptiveItems);
        itemsContent.Item.AddRange(outroItems);

        PrependSourceMaterials(itemsContent, outroSourceMaterials);

        return new AssessmentExportResult(assessmentContent, itemsContent, outroFileEntries, report);
    }

    /// <summary>
    /// Returns, in this order, the exported items, the distinct source materials, the distinct
    /// media files and one report per processed item. An item that fails lookup, validation or
    /// export contributes only its report. For input A, B, A where B fails, the items list holds A
    /// once and the reports list holds A and B.
    /// </summary>
    private (IEnumerable<ItemType>, IEnumerable<ItemType>, IEnumerable<FileEntry>, IEnumerable<ItemExportReport>)
        ProceedItemsExport(IEnumerable<Item> items, ExportSettings settings)
    {
        var assessmentItems = new List<ItemType>();
        // HashSets keep a media file or source material shared by several items only once, by the
        // element type's equality.
        var medias = new HashSet<FileEntry>();
        var reports = new List<ItemExportReport>();
        var sourceMaterials = new HashSet<ItemType>();

        // DistinctBy keeps the first item for each PublishId after item sets are flattened, so a
        // repeated item is exported and reported once.
        items = items.FlatItemSets().DistinctBy(item => item.PublishId);

        foreach (var item in items)
        {
            var (itemExport, messages) = ProceedItem(item, settings);
            if (itemExport is not null)
            {
                assessmentItems.Add(itemExport.Item);
                medias.UnionWith(itemExport.Medias);
                sourceMaterials.UnionWith(itemExport.SourceMaterials);
            }

            reports.Add(new ItemExportReport(item.PublishId, messages));
        }

        return (assessmentItems, sourceMaterials, medias, reports);
    }
    
    /// <summary>
    /// Only messages of level Error stop the export; lower-level messages travel along with a
    /// successful result. An exception from the exporter becomes an extra Error message carrying
    /// the exception text, placed after the validation messages.
    /// </summary>
    private (ItemExportResult?, IEnumerable<ErrorMessage>) ProceedItem(Item item, ExportSettings settings)
    {
        if (!TryResolveValidatorAndExporter(item, out var validator, out var exporter))
        {
            return (null, [new ErrorMessage(ErrorLevel.Error, "Item type is not supported.")]);
        }

        var messages = validator.Validate(item, settings);
        if (messages.Any(x => x.Level == ErrorLevel.Error))
        {
            return (null, messages);
        }

        try
        {
            return (exporter.Export(item, settings), messages);
        }
        catch (Exception ex)
        {
            var messagesWithError = messages.Append(new ErrorMessage(ErrorLevel.Error, $"Export error: {ex.Message}"));
            return (null, messagesWithError);
        }
    }

    /// <summary>
    /// Both lookups use the item's runtime type from GetType. Any exception from either factory is
    /// read as an unsupported type and yields false, with both outputs null.
    /// </summary>
    private bool TryResolveValidatorAndExporter(Item item, [NotNullWhen(true)] out IItemValidator? validator,
        [NotNullWhen(true)] out IItemExporter? exporter)
    {
        try
        {
            var type = item.GetType();
            validator = _validatorFactory.GetValidator(type);
            exporter = _exporterFactory.CreateItemExporter(type);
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
    /// Every group is exported with the same ExcludeNonScoredItems and Scaling values. ToArray runs
    /// the exporter once per group here rather than on each enumeration.
    /// </summary>
    private IEnumerable<SyreriaReportingGroupType>
        ProceedReportingGroupsExport(ReportingExportSettings settings) =>
        settings.Groups
            .Select(group => _reportingGroupExporter.Export(group, settings.ExcludeNonScoredItems, settings.Scaling))
            .ToArray();

    private QuestestinteropType GenerateAssessment(
        IEnumerable<ItemType> items,
        IEnumerable<SyreriaReportingGroupType> reportingGroups,
        ExportSettings settings)
    {
        // All items, in list order, go into the single section produced by DefaultSectionExporter.
        var defaultSectionExporter = new DefaultSectionExporter(_uniqueIdGenerator);
        var section = defaultSectionExporter.Export(items);

        return new QuestestinteropType
        {
            Assessment = new AssessmentType
            {
                Ident = settings.AssessmentIdent,
                Title = settings.AssessmentTitle,
                Reportinggroup = reportingGroups.ToList(),
                Section = {section},
                Assessproc_Extension = new Assessproc_ExtensionType
                {
                    AssessmentControl = new SyreriaAssessmentcontrolType
                    {
                        DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled
                    }
                }
            }
        };
    }

    /// <summary>
    /// Sections are added in the order intro, adaptive, outro, under sequential ordering. Intro and
    /// outro sections appear only when they have items. The adaptive section, holding experimental
    /// and adaptive items, is always added, even when both lists are empty.
    /// </summary>
    private QuestestinteropType GenerateAdaptiveAssessment(
        IEnumerable<ItemType> introContentItems,
        IEnumerable<ItemType> experimentalContentItems,
        IEnumerable<ItemType> adaptiveContentItems,
        IEnumerable<ItemType> outroContentItems,
        IEnumerable<SyreriaReportingGroupType> reportingGroups,
        ExportSettings settings)
    {
        var questestInterop = new QuestestinteropType
        {
            Assessment = new AssessmentType
            {
                Ident = settings.AssessmentIdent,
                Title = settings.AssessmentTitle,
                Reportinggroup = reportingGroups.ToList(),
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
            questestInterop.Assessment.Section!.Add(introSection);
        }

        var adaptiveSectionExporter = new AdaptiveSectionExporter(_uniqueIdGenerator);
        var adaptiveSection = adaptiveSectionExporter.Export(experimentalContentItems, adaptiveContentItems);
        questestInterop.Assessment.Section!.Add(adaptiveSection);

        if (outroContentItems.Any())
        {
            var outroSectionExporter = new OutroSectionExporter();
            var outroSection = outroSectionExporter.Export(outroContentItems);
            questestInterop.Assessment.Section!.Add(outroSection);
        }

        return questestInterop;
    }

    /// <summary>
    /// Inserting at a rising index keeps the source materials in their own order ahead of the
    /// existing items: items [A, B] with sources [S1, S2] become [S1, S2, A, B].
    /// </summary>
    private static void PrependSourceMaterials(QuestestinteropType xml, IEnumerable<ItemType> sourceMaterials)
    {
        var index = 0;
        foreach (var item in sourceMaterials)
        {
            xml.Item!.Insert(index, item);
            index++;
        }
    }
}
