/*
 * Contract for saving item export reports asynchronously under a caller-chosen file name.
 */
using Surpass.ItemPorting;

namespace Surpass.Publisher.UI.Views._PublishReportInternals;

public interface IReportViewService
{
    Task SaveExportReportAsync(IEnumerable<ItemExportReport> report, string fileName);
}
