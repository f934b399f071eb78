/*
 * Enables script export by registering the exam-export data providers with default API options.
 */
namespace Surpass.Export.DependencyInjection;

public static class ScriptExportRegistration
{
    public static void UseScriptExport(this ItemPortingConfiguration configuration)
    {
        configuration.UseExamsExportSurpassApiDataProviders();
    }
}
