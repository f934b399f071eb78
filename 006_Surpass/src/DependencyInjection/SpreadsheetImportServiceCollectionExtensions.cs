/*
 * Registers only the spreadsheet import service as transient; it uses plain AddTransient rather
 * than TryAdd, so calling this twice adds a second registration.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Import.Spreadsheet;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.Features.SpreadsheetImport._Internals;

namespace Surpass.DependencyInjection;

public static class SpreadsheetImportServiceCollectionExtensions
{
    public static IServiceCollection AddSpreadsheetImportFeature(this IServiceCollection services)
    {
        services.AddTransient<ISpreadsheetImportService, SpreadsheetImportService>();
        return services;
    }
}
