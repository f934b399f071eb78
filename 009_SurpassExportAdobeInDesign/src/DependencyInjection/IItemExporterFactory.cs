namespace Surpass.Export.AdobeInDesign.DependencyInjection;

public interface IItemExporterFactory
{
    /// <summary>
    /// Throws <see cref="ExporterNotFoundException"/> when no exporter is registered for the
    /// item's type.
    /// </summary>
    IItemExporter GetExporter(Item item);
}
