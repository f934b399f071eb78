/*
 * Base for spreadsheet exporters. A subclass turns items into rows, reports and assets. Export
 * then serializes the rows into one timestamped file, appends it to the assets and returns them as
 * a FilePackage with the report. FlatItemSets lets subclasses expand item sets into their
 * children.
 */
using Surpass.Export.Packaging;
using Surpass.Export.Spreadsheet.Serialization;
using System.Globalization;

namespace Surpass.Export.Spreadsheet;

public abstract class SpreadsheetExporterBase(ISpreadsheetSerializer serializer)
{
    private readonly ISpreadsheetSerializer _serializer = serializer;

    public ExportResult Export(IEnumerable<Item> items, ExportSettings settings, CancellationToken cancellationToken)
    {
        var exportResult = Export(items, settings);
        var rowsFileEntry = GenerateExcelFile(exportResult.Rows);
        // exportResult.Assets must not be null here, because Append is called on it directly.
        return new ExportResult(new FilePackage(exportResult.Assets.Append(rowsFileEntry)), exportResult.Report);
    }

    protected abstract RowsExportResult Export(IEnumerable<Item> items, ExportSettings settings);

    private FileEntry GenerateExcelFile(IEnumerable<Row> rows)
    {
        var (stream, extension) = _serializer.Serialize(rows);
        // The timestamp is local time in invariant culture, with hyphens instead of colons so it
        // works in a file name, giving Spreadsheet_Export_<yyyy-MM-ddTHH-mm-ss>.xlsx.
        var timestamp = DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss", CultureInfo.InvariantCulture);
        var name = $"Spreadsheet_Export_{timestamp}.{extension}";
        // The bytes are copied out before the serializer's stream is disposed, so the file entry
        // does not depend on that stream.
        var fileEntry = new InMemoryFile(name, ToByteArray(stream));
        stream.Dispose();
        return fileEntry;
    }

    private static byte[] ToByteArray(Stream stream)
    {
        using var memoryStream = new MemoryStream();
        stream.CopyTo(memoryStream);
        return memoryStream.ToArray();
    }

    /// <summary>
    /// Expands item sets lazily and only one level deep. When includeItemSets is true, each set is
    /// yielded just before its children. Items that are not sets pass through unchanged.
    /// </summary>
    protected static IEnumerable<Item> FlatItemSets(IEnumerable<Item> items, bool includeItemSets = false)
    {
        foreach (var item in items)
        {
            if (item is ItemSet itemSet)
            {
                if (includeItemSets)
                    yield return itemSet;

                foreach (var child in itemSet.Items)
                    yield return child;
            }
            else
            {
                yield return item;
            }
        }
    }
}
