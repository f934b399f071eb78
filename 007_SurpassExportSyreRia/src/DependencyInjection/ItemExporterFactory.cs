/*
 * Resolves the exporter for an item type known only at runtime by building the closed
 * IItemExporter<> type and asking the container for it.
 */
namespace Surpass.Export.SyreRia.DependencyInjection;

using System;
using Microsoft.Extensions.DependencyInjection;

public class ItemExporterFactory: IItemExporterFactory
{

    private readonly IServiceProvider _services;

    public ItemExporterFactory(IServiceProvider services)
    {
        _services = services;
    }

    public IItemExporter CreateItemExporter(Type TItem)
    {
        var typeArgs = new[] { TItem };
        // For an item type T this builds IItemExporter<T>; GetRequiredService throws if nothing is
        // registered for it.
        var exporterType = typeof(IItemExporter<>).MakeGenericType(typeArgs);
        return (IItemExporter)_services.GetRequiredService(exporterType);
    }
}
