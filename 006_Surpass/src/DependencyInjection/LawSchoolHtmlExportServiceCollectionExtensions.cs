/*
 * Registers the law school HTML export and its data provider as transient services, adds the
 * system clock as a singleton TimeProvider, and returns the same collection so calls can be
 * chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Publisher.Features.LawSchoolHtmlExport;
using Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

namespace Surpass.DependencyInjection;

public static class LawSchoolHtmlExportServiceCollectionExtensions
{
	public static IServiceCollection AddLawSchoolHtmlExportFeature(
		this IServiceCollection services)
	{
		_ = services.AddTransient<ILawSchoolHtmlExport, LawSchoolHtmlExport>();
		
		// Internals
		_ = services.AddTransient<ILawSchoolHtmlExportDataProvider, LawSchoolHtmlExportDataProvider>();
		// TryAdd keeps any TimeProvider already registered, so a caller can supply its own clock
		// first.
		services.TryAddSingleton(TimeProvider.System);

		return services;
	}
}
