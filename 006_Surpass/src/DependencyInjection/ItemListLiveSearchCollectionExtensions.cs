/*
 * Registers the item-list live search data provider and service as transients, after the UI core.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Publisher.App.UI;

namespace Surpass.DependencyInjection;

public static class ItemListLiveSearchCollectionExtensions
{
    public static IServiceCollection AddItemListLiveSearchService(this IServiceCollection services)
    {
        services.AddUiCore();
        // TryAdd keeps the first registration, so this method can run once for each tab that needs
        // search without adding duplicate entries.
        services.TryAddTransient<IItemListLiveSearchDataProvider, ItemListLiveSearchDataProvider>();
        services.TryAddTransient<IItemListLiveSearchService, ItemListLiveSearchService>();
        return services;
    }
}
