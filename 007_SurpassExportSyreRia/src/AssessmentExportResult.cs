/*
 * Holds the output of one export: the assessment and items QTI documents, the media files and the
 * per-item reports.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public record AssessmentExportResult(QuestestinteropType? AssessmentContent, QuestestinteropType? ItemsContent,
    IEnumerable<FileEntry> Medias, IEnumerable<ItemExportReport> Report);
