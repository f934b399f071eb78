/*
 * Registers the Surpass API client and the spreadsheet import's data contexts (tag groups, items,
 * media, folders and item lists) as transient services, so each resolution gets a fresh instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using System;

namespace Surpass.Import.DependencyInjection
{
    public static class DataContextsRegistrations
    {
        /// <summary>
        /// Passes an empty options delegate, leaving the options as UseSurpassApi sets them up.
        /// </summary>
        public static void UseSpreadsheetImportSurpassApiDataContexts(this IServiceCollection services) => services.UseSpreadsheetImportSurpassApiDataContexts(opt => { });
        public static void UseSpreadsheetImportSurpassApiDataContexts(this IServiceCollection services, Action<SurpassApiOptions> options)
        {
            services.UseSurpassApi(options)
                .AddTransient<ITagGroupDataContext, TagGroupDataContext>()
                .AddTransient<IItemsDataContext, ItemsDataContext>()
                .AddTransient<IMediaDataContext, MediaDataContext>()
                .AddTransient<IFolderDataContext, FolderDataContext>()
                .AddTransient<IItemListDataContext, ItemListDataContext>();
        }
    }
}
