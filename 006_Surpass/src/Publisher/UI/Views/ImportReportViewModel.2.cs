using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Import;
using Surpass.Publisher.UI.Views._ImportReportInternals;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views;

/// <summary>
/// Viewmodel for <see cref="ImportReportView"/>.
/// </summary>
public class ImportReportViewModel : ObservableObject
{
    private readonly IViewRouter _router;
    private readonly IReportViewService<ItemImportReport> _importReportService;

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportReportViewModel"/> class.
    /// </summary>
    /// <param name="report">The report to show.</param>
    /// <param name="router">An instance of a <see cref="IViewRouter"/>.</param>
    /// <param name="importReportService">An instance of <see cref="IReportViewService{T}"/> for <see cref="ItemImportReport"/>.</param>
    public ImportReportViewModel(ImportResult report, IViewRouter router, IReportViewService<ItemImportReport> importReportService)
    {
        _router = router;
        this._importReportService = importReportService;

        // The report rows are built once here; later changes to the import result do not reach the
        // view.
        List<ItemImportReport> data = new();
        data.AddRange(report.Report.Select(GenerateReportData));

        ReportViewData = data.AsReadOnly();

        // The count uses IsSuccess rather than the presence of an Id, so it can differ from the
        // number of rows marked "Created".
        int numPublishedItems = report.Report.Count(x => x.IsSuccess);
        this.Message = numPublishedItems == 1
            ? $"1 item has been published successfully"
            : $"{numPublishedItems} items have been published successfully";

        this.SaveCommand = new AsyncRelayCommand(SaveAsync);
    }

    #endregion Constructor

    #region Commands and properties

    /// <summary>
    /// The import message text.
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// The command for saving the report file.
    /// </summary>
    public IAsyncRelayCommand SaveCommand { get; }

    /// <summary>
    /// The import report data to show.
    /// </summary>
    public IEnumerable<ItemImportReport> ReportViewData { get; set; }

    #endregion Commands and properties

    #region Private or protected methods

    /// <summary>
    /// Generates a summary of items to show, including a summary item creation and a list of reports for each object.
    /// </summary>
    /// <returns><see cref="ItemImportReport"/> object.</returns>
    private ItemImportReport GenerateReportData(ItemImportResult importItemResult)
    {
        string name = importItemResult.Name;
        // Items without an Id show "N/A" in the report.
        string id = importItemResult.Id.HasValue
                ? importItemResult.Id.ToString()
                : "N/A";

        string action = "Not created";

        if (importItemResult.Id.HasValue)
        {
            // An item with an Id counts as created; any error attached to it downgrades the action
            // to "Created with issues".
            action = !importItemResult.Errors.Any() ? "Created" : "Created with issues";
        }

        return new ItemImportReport(
                    name,
                    id,
                    action,
                    importItemResult.Errors.Select(errorData =>
                            new ReportNote(
                                    MapErrorLevel.From(errorData.Level),
                                    (importItemResult.Id.HasValue ? string.Empty : "Error: ") + errorData.Message
                                )
                            )
                );
    }

    /// <summary>
    /// Saves the import report as a CSV file.
    /// </summary>
    private async Task SaveAsync()
    {
        string defaultName = "import-summary.csv";
        // The dialog takes the name by ref: on return it holds the path the user chose, which is
        // then passed to the save call below.
        bool result = _router.ShowImportReportSaveDialog(ref defaultName);

        // A false result means the dialog was dismissed, so nothing is written and no error is
        // shown.
        if (!result)
        {
            return;
        }

        try
        {
            await _importReportService.SaveReportAsync(ReportViewData, defaultName);
        }
        catch (AppException ex)
        {
            _router.ShowErrorDialog(ex.Message);
        }
    }

    #endregion Private or protected methods
}
