/*
 * Saves export reports to disk. It takes the stream from the injected serializer and copies it
 * asynchronously into a new file at the given name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Surpass.ItemPorting;

namespace Surpass.Publisher.UI.Views._PublishReportInternals;

[ViewService]
public class ReportViewService : IReportViewService
{
  private readonly IItemExportReportSerializer _reportSerializer;

  public ReportViewService(IItemExportReportSerializer reportSerializer)
  {
    _reportSerializer = reportSerializer;
  }

  [Description("Saving the export report")]
  public async Task SaveExportReportAsync(IEnumerable<ItemExportReport> report, string fileName)
  {
    using var reportStream = _reportSerializer.Serialize(report);
    // FileMode.Create replaces any file already at fileName and creates it if absent.
    using var file = new FileStream(fileName, FileMode.Create);
    await reportStream.CopyToAsync(file).ConfigureAwait(false);
  }
}
