/*
 * Contract for writing a sequence of item export reports into an in-memory stream.
 */
using Surpass.ItemPorting;

namespace Surpass.Publisher.UI.Views._PublishReportInternals;

public interface IItemExportReportSerializer
{
    public MemoryStream Serialize(IEnumerable<ItemExportReport> report);
}
