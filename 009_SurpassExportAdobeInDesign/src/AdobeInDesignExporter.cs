/*
 * Exports items into one package. Each item goes through the exporter the factory picks, and
 * error-free items are added to a single XML root. Their assets are merged without duplicates.
 * Every item's context shares one SequenceCounter but gets its own error list. The serialized XML
 * becomes a UTF-8 file placed ahead of the assets.
 */
using System.Text;
using Surpass.Export.AdobeInDesign.DependencyInjection;
using Surpass.Export.Packaging;

namespace Surpass.Export.AdobeInDesign;

internal class AdobeInDesignExporter : IAdobeInDesignExporter
{
    private readonly IItemExporterFactory _exporterFactory;
    private readonly IXmlSerializer _serializer;

    public AdobeInDesignExporter(IItemExporterFactory exporterFactory, IXmlSerializer xmlSerializer)
    {
        _exporterFactory = exporterFactory;
        _serializer = xmlSerializer;
    }

    public ExportResult Export(IEnumerable<Item> items, CancellationToken cancellationToken = default)
    {
        var reports = new List<ItemExportReport>();
        var root = new RootXml();
        var allAssets = new HashSet<FileEntry>();
        var sequenceCounter = new SequenceCounter();

        foreach (var item in items)
        {
            // Cancellation stops before the next item; items already handled stay in the package
            // and the reports.
            if (cancellationToken.IsCancellationRequested) break;

            var errors = new List<ErrorMessage>();
            var context = new ExportContext(errors, sequenceCounter);

            try
            {
                var itemXml = _exporterFactory.GetExporter(item).Export(item, context);

                // An item with any error is left out of the XML and its assets are dropped, but
                // its report is still written.
                if (!context.HasErrors())
                {
                    {
                        root.Items.Add(itemXml);
                        allAssets.UnionWith(context.Assets);
                    }
                }
            }
            catch (ExporterNotFoundException)
            {
                errors.Add(new ErrorMessage(ErrorLevel.Error, "Item type is not supported."));
            }
            catch (Exception)
            {
                errors.Add(new ErrorMessage(ErrorLevel.Error, "An unexpected error occurred during export."));
            }

            // Distinct collapses repeated messages; after an exception the context's sub-reports
            // gathered so far are still added.
            reports.Add(new ItemExportReport(item.PublishId, errors.Distinct().ToList()));
            reports.AddRange(context.SubReports);
        }

        var xmlFile = GenerateXmlFile(root);
        return new ExportResult(new FilePackage([xmlFile, ..allAssets]), reports);
    }

    private InMemoryFile GenerateXmlFile(RootXml xml)
    {
        // Local time formatted with the invariant culture, using hyphens rather than colons in the
        // time part.
        var date = DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss", System.Globalization.CultureInfo.InvariantCulture);
        var name = "InDesignExport_" + date;
        var content = _serializer.Serialize(xml);
        var bytes = Encoding.UTF8.GetBytes(content);
        return new InMemoryFile(name + ".xml", bytes);
    }
}
