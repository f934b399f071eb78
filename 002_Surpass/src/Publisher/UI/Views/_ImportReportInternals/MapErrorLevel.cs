/*
 * Maps importer error levels to the report's levels; any unlisted value falls back to Information.
 */
using Surpass.Import;

namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public static class MapErrorLevel
{
    public static ErrorLevel From(Import.ErrorLevel source) =>
        source switch
        {
            Import.ErrorLevel.Info => ErrorLevel.Information,
            Import.ErrorLevel.Warning => ErrorLevel.Warning,
            Import.ErrorLevel.Error => ErrorLevel.Error,
            _ => ErrorLevel.Information
        };
}
