namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Exports items to one Adobe InDesign XML file, packaged with the media it references.
/// </summary>
public interface IAdobeInDesignExporter
{
    ExportResult Export(IEnumerable<Item> items, CancellationToken cancellationToken = default);
}
