namespace Surpass.Export.AdobeInDesign.DependencyInjection;

/// <summary>
/// Resolves the IItemExporter&lt;T&gt; registered for the item's runtime type.
/// </summary>
public class ItemExporterFactory(IServiceProvider services) : IItemExporterFactory
{
    public IItemExporter GetExporter(Item item)
    {
        var exporterType = typeof(IItemExporter<>).MakeGenericType(item.GetType());

        return services.GetService(exporterType) as IItemExporter
            ?? throw new ExporterNotFoundException(item.GetType());
    }
}
