/*
 * Adds the UI core and the item list live-search data provider and service, both as transient.
 */
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Publisher.UI.Components;
using Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

namespace Surpass.DependencyInjection;

public static class UiComponentsServiceCollectionExtensions
{
    public static IServiceCollection AddUiComponents(this IServiceCollection services)
    {
        services.AddUiCore();
        services.AddItemListLiveSearch();

        return services;
    }

    /// <summary>
    /// TryAdd keeps any earlier registration of these interfaces, so repeated calls to
    /// AddUiComponents do not duplicate them.
    /// </summary>
    private static IServiceCollection AddItemListLiveSearch(this IServiceCollection services)
    {
        services.TryAddTransient<IItemListLiveSearchDataProvider, ItemListLiveSearchDataProvider>();
        services.TryAddTransient<IItemListLiveSearchService, ItemListLiveSearchService>();

        return services;
    }
}
