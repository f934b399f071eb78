/*
 * Turns export progress reports into the state of a progress dialog. Each report that arrives
 * through the IProgress interface rewrites the fetching, exporting and packaging rows. From the
 * same report it then derives the overall percent, the dialog state and the close button caption.
 * The cancellation token is given out for the export work and is cancelled when the view model is
 * disposed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.Common.Wpf.Controls;
using Surpass.Publisher.Features.ScriptsHtmlExport;

namespace Surpass.Publisher.UI.Views;
public class ExportExamsProgressViewModel : ObservableValidator, IProgress<ExportProgress>, IDisposable
{
    /// <summary>
    /// Owned by this view model; only Dispose cancels it.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();

    public CancellationToken CancellationToken => _cts.Token;

    private int _percent;

    public int Percent { get => _percent; private set => SetProperty(ref _percent, value); }

    public ProgressStatusViewModel Fetching { get; } = new();
    public ProgressStatusViewModel Exporting { get; } = new();
    public ProgressStatusViewModel Packaging { get; } = new();

    public ProgressStatusViewModel Complete { get; } = new() { Status = "Export complete" };
    public ProgressStatusViewModel Error { get; } = new() { Status = "Export Failed!" };

    private ProgressState _progressState;

    public ProgressState ProgressState { get => _progressState; private set => SetProperty(ref _progressState, value); }

    private string _closeButtonCaption = "Close";

    public string CloseButtonCaption { get => _closeButtonCaption; private set => SetProperty(ref _closeButtonCaption, value); }

    void IProgress<ExportProgress>.Report(ExportProgress report)
    {
        Fetching.IsVisible = true;
        Fetching.Status = $"Fetched: {report.FetchingPercent}%";
        // The spinner stops once a failure is reported, even if the stage still says in progress.
        Fetching.IsAnimationVisible = report.Fetching == ProcessStatus.InProgress && !report.ExportFailed;
        // Depends on NoProcess ordering below the active statuses, so the row stays hidden until
        // its stage starts.
        Exporting.IsVisible = report.Exporting > ProcessStatus.NoProcess;
        Exporting.Status = report.Exporting switch
        {
            ProcessStatus.InProgress => $"Exporting: In Progress",
            ProcessStatus.Done => $"Exporting: Done",
            _ => string.Empty
        };
        Exporting.IsAnimationVisible = report.Exporting == ProcessStatus.InProgress && !report.ExportFailed;
        Packaging.IsVisible = report.Packaging > ProcessStatus.NoProcess;
        Packaging.Status = report.Packaging != ProcessStatus.NoProcess ?
            $"Packaged: {report.PackagingPercent}%" : string.Empty;
        Packaging.IsAnimationVisible = report.Packaging == ProcessStatus.InProgress && !report.ExportFailed;
        var hasError = report.ExportFailed;
        Error.IsVisible = hasError;
        // Completion needs all three stages Done and no failure, so a failed report never shows as
        // complete.
        var isCompleted = !hasError
                            && report.Fetching == ProcessStatus.Done
                            && report.Exporting == ProcessStatus.Done
                            && report.Packaging == ProcessStatus.Done;
        Complete.IsVisible = isCompleted;
        // Exporting has no percent, so only two stages are averaged, with integer division: fetch
        // 100 and package 55 give 77.
        Percent = (report.FetchingPercent + report.PackagingPercent) / 2;
        ProgressState = isCompleted ? ProgressState.Completed : (hasError ? ProgressState.HasError : ProgressState.InProgress);
        CloseButtonCaption = isCompleted || hasError ? "Close" : "Stop";
    }

    public void Dispose()
    {
        // Cancel comes before Dispose so that work holding the token sees the cancellation.
        _cts.Cancel();
        _cts.Dispose();
        GC.SuppressFinalize(this);
    }
}
