using Surpass.Export.Packaging;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// The state of one item's export: the XML it fills, its messages, the media files to package and
/// the reports of the items of a set.
/// </summary>
public class ExportContext(List<ErrorMessage> errors, SequenceCounter sequenceCounter)
{
    public List<ErrorMessage> Errors { get; } = errors;

    public SequenceCounter SequenceCounter { get; } = sequenceCounter;

    public ExportSettings Settings { get; } = new();

    public ItemXml Target { get; } = new();

    public List<FileEntry> Assets { get; } = [];

    public List<ItemExportReport> SubReports { get; } = [];

    /// <summary>
    /// Warnings don't count: only Error-level messages fail the item.
    /// </summary>
    public bool HasErrors() => Errors.Any(x => x.Level == ErrorLevel.Error);
}
