/*
 * Severity of an import report entry, ordered from Information to Error.
 */
namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public enum ErrorLevel
{
    Information,

    Warning,

    Error
}
