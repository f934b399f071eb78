/*
 * One row of the import report: item name, id, status and notes.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public record ItemImportReport(string Name, string Id, string Status, IEnumerable<ReportNote> Notes);
