/*
 * Holds the per-item export reports for display and derives a success summary from them once, at
 * construction. Its save command asks the router for a destination path and hands the reports to
 * the report service. An AppException from saving is shown as an error dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Surpass.Export;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Publisher.UI.Views;

public class PublishReportViewModel : ObservableObject
{
	private readonly IViewRouter _router;
	private readonly IReportViewService<ItemExportReport> _exportReportService;

	public PublishReportViewModel(IEnumerable<ItemExportReport> report,
		IViewRouter router,
		IReportViewService<ItemExportReport> exportReportService)
	{
		_router = router;
		_exportReportService = exportReportService;
		Report = report;
		var totalSuccess = report.Count(x => x.IsSuccess);
		// Singular wording is used only when exactly one report succeeded; 0 or 3 successes both
		// give the plural sentence.
		Message = totalSuccess == 1
			? $"{1} item has been published successfully"
			: $"{totalSuccess} items have been published successfully";
		SaveCommand = new AsyncRelayCommand(SaveAsync);
	}

	public string Message { get; }

	public IEnumerable<ItemExportReport> Report { get; }

	public IAsyncRelayCommand SaveCommand { get; }

	private async Task SaveAsync()
	{
		// A false dialog result means no path was chosen, so nothing is saved.
		if (_router.ShowExportReportSaveDialog(out var path) is false)
		{
			return;
		}

		try
		{
			await _exportReportService.SaveReportAsync(Report, path);
		}
		catch (AppException ex)
		{
			_router.ShowErrorDialog(ex.Message);
		}
	}
}
