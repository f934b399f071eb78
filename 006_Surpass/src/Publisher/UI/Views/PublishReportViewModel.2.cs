using Surpass.Export;

namespace Surpass.Publisher.UI.Views;

public class PublishReportViewModel : ObservableObject
{
    private readonly IViewRouter _router;
    private readonly IReportViewService<ItemExportReport> _exportReportService;

    /// <summary>
    /// Initializes a new instance of the PublishReportViewModel class using the specified report.
    /// </summary>
    /// <param name="report">The collection of exported item reports to be used for generating the publish report view. Cannot be null.</param>
    public PublishReportViewModel(
        IEnumerable<ItemExportReport> report,
        IViewRouter router,
        IReportViewService<ItemExportReport> exportReportService)
    {
        _router = router;
        _exportReportService = exportReportService;

        this.Report = report;

        // Only successful items are counted; failures stay in Report but not in Message.
        int okItemsCount = report.Count(x => x.IsSuccess);

        // Gives "1 item has" for one and "0 items have" or "3 items have" otherwise.
        this.Message = okItemsCount == 1
            ? "1 item has been published successfully"
            : $"{okItemsCount} items have been published successfully";

        this.SaveCommand = new AsyncRelayCommand(this.SaveAsync);
    }

    public string Message { get; }

    public IEnumerable<ItemExportReport> Report { get; }

    public IAsyncRelayCommand SaveCommand { get; }

    /// <summary>
    /// Asynchronously saves the current report to the specified destination(s).
    /// </summary>
    /// <remarks>This method may display dialogs to request user input and will not proceed if the user cancels
    /// the save operation. Exceptions encountered during saving are reported to the user via the router's error
    /// dialog.</remarks>
    /// <returns>A task that represents the outcome of the save operation.</returns>
    private async Task SaveAsync()
    {
        // Cancelling the dialog returns without saving or showing an error.
        if (!_router.ShowExportReportSaveDialog(out string savePath))
        {
            return;
        }

        try
        {
            await _exportReportService.SaveReportAsync(this.Report, savePath);
        }
        catch (AppException e)
        {
            // Only AppException is shown; other exceptions fault the command.
            _router.ShowErrorDialog(e.Message);
        }
    }
}
