/*
 * A report note: its level and its message text.
 */
namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public record ReportNote(ErrorLevel Level, string Message);
