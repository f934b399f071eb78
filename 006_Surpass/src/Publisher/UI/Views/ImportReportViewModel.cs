/*
 * Turns an import result into report rows, a success-count message and a command that saves the
 * rows to a file. The constructor maps each item result to an ItemImportReport with a state and
 * notes, then counts successes. SaveAsync gets a file name from the router, hands the current rows
 * to the report service and shows application errors in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Import;
using Surpass.Publisher.UI.Views._ImportReportInternals;

namespace Surpass.Publisher.UI.Views
{
    public class ImportReportViewModel : ObservableObject
    {
        #region Properties

        public string Message { get; }

        public IAsyncRelayCommand SaveCommand { get; }

        public IEnumerable <ItemImportReport> ReportViewData { get; set; }

        #endregion


        #region Constructors

        public ImportReportViewModel( ImportResult report, IViewRouter router,
            IReportViewService <ItemImportReport> importReportService )
        {
            _router = router;
            _importReportService = importReportService;

            //
            // Generate report view-model.
            //

            var data = new List <ItemImportReport>();

            // One row per item result, in the same order as report.Report.
            data.AddRange( report.Report.Select( GenerateReportData ) );

            ReportViewData = new Bindable <ItemImportReport>( data );

            //
            // Construct other data.
            //

            int importSuccess = report.Report.Count( x => x.IsSuccess );

            // Only items with IsSuccess set are counted. A count of 1 gets the singular wording,
            // while 0 or 3 give "0 items ..." or "3 items ...".
            Message = importSuccess == 1
                      ? "1 item has been published successfully"
                      : $"{importSuccess} items have been published successfully";

            //
            // Construct commands.
            //

            SaveCommand = new AsyncRelayCommand( SaveAsync );
        }

        #endregion


        #region Methods

        private ItemImportReport GenerateReportData( ItemImportResult importItemResult )
        {
            string itemName = importItemResult.Name;
            string itemId = importItemResult.Id.HasValue ? importItemResult.Id.ToString() : "N/A";

            string itemState;
            // Whether an Id was assigned decides if the item counts as created; errors only change
            // the text for created items.
            if ( importItemResult.Id.HasValue )
            {
                itemState = importItemResult.Errors.Any() ? "Created with issues" : "Created";
            }
            else
            {
                itemState = importItemResult.Errors.Any() ? "Not created" : "Not created";
            }

            var importReport = new ItemImportReport(
                itemName, itemId, itemState,
                importItemResult.Errors.Select( errorData =>
                    new ReportNote(
                        MapErrorLevel.From( errorData.Level ),
                        $"{( importItemResult.Id.HasValue ? string.Empty : "Error: " )}{errorData.Message}" ) ) );

            return importReport;
        }

        private async Task SaveAsync()
        {
            //
            // Show dialog.
            //

            string fileToSave = "import-summary.csv";
            // The dialog may replace the suggested name through the ref argument. A false return
            // ends the save with nothing written.
            if ( !_router.ShowImportReportSaveDialog( ref fileToSave ) )
            {
                return;
            }

            try
            {
                // Saves whatever ReportViewData holds at this point. Only AppException is shown to
                // the user; other exceptions propagate to the async command.
                await _importReportService.SaveReportAsync( ReportViewData, fileToSave );
            }
            catch ( AppException exception )
            {
                _router.ShowErrorDialog( exception.Message );
            }
        }

        #endregion


        #region Data

        private readonly IViewRouter _router;
        private readonly IReportViewService <ItemImportReport> _importReportService;

        #endregion
    }
}
