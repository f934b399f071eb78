/*
 * Shows the result of a publish. It counts the successful entries in the report to build a summary
 * message and lets the user save the report to a file chosen in a dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Surpass.Publisher.App.UI.PublishWizard.ReportView
{
    public class ReportViewModel : ObservableObject
    {
        private readonly IViewRouter _router;
        private readonly IReportViewService _exportReportService;

        public ReportViewModel(IEnumerable<ItemPorting.ItemExportReport> report, IViewRouter router, IReportViewService exportReportService)
        {
            _router = router;
            _exportReportService = exportReportService;
            Report = report;

            var successItemsCount = report.Count(x => x.IsSuccess);
            // The singular form is used only for exactly one success; for example, 0 gives "0
            // items have been published successfully".
            Message = successItemsCount is 1 ? "1 item has been published successfully" : $"{successItemsCount} items have been published successfully";
            SaveCommand = new AsyncRelayCommand(SaveAsync);
        }

        public string Message { get; }

        public IEnumerable<ItemPorting.ItemExportReport> Report { get; }

        public IAsyncRelayCommand SaveCommand { get; }

        private async Task SaveAsync()
        {
            // If the user dismisses the save dialog, nothing is written.
            if (_router.ShowExportReportSaveDialog(out var selectedFilePath) is false)
            {
                return;
            }

            try
            {
                await _exportReportService.SaveExportReportAsync(Report, selectedFilePath);
            }
            catch (AppException exception)
            {
                _router.ShowErrorDialog(exception.Message);
            }
        }
    }
}
