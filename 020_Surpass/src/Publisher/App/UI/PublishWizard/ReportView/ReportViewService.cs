/*
 * Writes a serialized export report to a file chosen by the user by copying the serializer's
 * stream into a new file. Both streams are disposed when the method ends.
 */
using Surpass.ItemPorting;
using System.ComponentModel;

namespace Surpass.Publisher.App.UI.PublishWizard.ReportView;

[ViewService]
public class ReportViewService : IReportViewService
{
    private readonly IItemExportReportSerializer _reportSerializer;

    public ReportViewService(IItemExportReportSerializer reportSerializer)
    {
        this._reportSerializer = reportSerializer;
    }

    [Description("Saving the export report")]
    public async Task SaveExportReportAsync(IEnumerable<ItemExportReport> report, string fileName)
    {
        using var reportStream = _reportSerializer.Serialize(report);
        // FileMode.Create replaces any existing file of that name.
        using var file = new FileStream(fileName, FileMode.Create);
        await reportStream.CopyToAsync(file).ConfigureAwait(false);
    }
}
