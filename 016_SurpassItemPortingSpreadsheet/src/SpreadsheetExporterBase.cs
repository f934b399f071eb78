/*
 * Runs a concrete exporter's row export, serializes the rows into one spreadsheet file, and
 * packages it after any asset files together with the per-item reports. It also provides
 * FlatItemSets for subclasses.
 */
using System.Globalization;
using Surpass.ItemPorting.Spreadsheet.Serialization;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.Spreadsheet;

public abstract class SpreadsheetExporterBase(ISpreadsheetSerializer serializer)
{
    protected abstract RowsExportResult Export(IEnumerable<Item> items, ExportSettings settings);

    public ExportResult Export(IEnumerable<Item> items, ExportSettings settings, CancellationToken cancellationToken)
    {
        var exportResult = Export(items, settings);
        var spreadsheetFile = GenerateExcelFile(exportResult.Rows);

        // The spreadsheet is appended after the assets in the package.
        return new ExportResult(
                    new FilePackage(exportResult.Assets.Append(spreadsheetFile)), 
                    exportResult.Report);
    }

    private FileEntry GenerateExcelFile(IEnumerable<Row> rows)
    {
        var (contentStream, extension) = serializer.Serialize(rows);

        // The local time goes into the file name using hyphens rather than colons.
        var exportTime = DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss", CultureInfo.InvariantCulture);
        var fileName = $"Spreadsheet_Export_{exportTime}.{extension}";

        var bytes = ToByteArray(contentStream);
        // The serializer's stream is disposed here once its bytes are copied, since the serializer
        // hands it over to the caller.
        contentStream.Dispose();

        return new InMemoryFile(fileName, bytes);
    }

    private static byte[] ToByteArray(Stream stream)
    {
        using var memoryStream = new MemoryStream();
        stream.CopyTo(memoryStream);
        return memoryStream.ToArray();
    }

    /// <summary>
    /// Flattens one level of item sets lazily. For example, [A, Set{B, C}] yields A, B, C, or A,
    /// Set, B, C when includeItemSets is true.
    /// </summary>
    protected static IEnumerable<Item> FlatItemSets(IEnumerable<Item> items, bool includeItemSets = false)
    {
        foreach (var item in items)
        {
            if (item is ItemSet itemSet)
            {
                if (includeItemSets)
                {
                    yield return itemSet;
                }

                foreach (var childItem in itemSet.Items)
                {
                    yield return childItem;
                }
            }
            else
            {
                yield return item;
            }
        }
    }
}
