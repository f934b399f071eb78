/*
 * Turns export progress reports into display state: three stage rows, complete and failed banners,
 * an overall percent, a progress state and a close-button caption. Callers can pass this object as
 * an IProgress sink and take its CancellationToken so the work can be stopped. Each Report call
 * recomputes every derived property from that one report, so nothing from earlier reports carries
 * over. Disposing cancels the token before releasing it.
 */
namespace Surpass.Publisher.UI.Views;

using CommunityToolkit.Mvvm.ComponentModel;
using global::Surpass.Common.Wpf.Controls;
using global::Surpass.Publisher.Features.ScriptsHtmlExport;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;

public partial class ExportExamsProgressViewModel : ObservableValidator, IProgress<ExportProgress>, IDisposable
{
    /// <summary>
    /// Owned by this view model; cancelled and released only in Dispose.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    private string _closeButtonCaption = "Close";
    private int _percent;
    private ProgressState _progressState;

    public ExportExamsProgressViewModel()
    {
    }

    public ProgressStatusViewModel Fetching { get; } = new();
    public ProgressStatusViewModel Exporting { get; } = new();
    public ProgressStatusViewModel Packaging { get; } = new();
    /// <summary>
    /// Complete and Error keep fixed status text; Report only toggles their visibility.
    /// </summary>
    public ProgressStatusViewModel Complete { get; } = new() { Status = "Export complete" };
    public ProgressStatusViewModel Error { get; } = new() { Status = "Export Failed!" };

    public CancellationToken CancellationToken => _cts.Token;

    public int Percent
    {
        get => _percent;
        private set => SetProperty(ref _percent, value);
    }

    public ProgressState ProgressState
    {
        get => _progressState;
        private set => SetProperty(ref _progressState, value);
    }

    public string CloseButtonCaption
    {
        get => _closeButtonCaption;
        private set => SetProperty(ref _closeButtonCaption, value);
    }

    /// <summary>
    /// Explicit implementation, so it is reachable only through an IProgress reference.
    /// </summary>
    void IProgress<ExportProgress>.Report(ExportProgress report)
    {
        this.Fetching.IsVisible = true;
        this.Fetching.Status = $"Fetched: {report.FetchingPercent}%";
        this.Fetching.IsAnimationVisible = report.Fetching == ProcessStatus.InProgress && !report.ExportFailed;
        // Relies on enum order: any stage value above NotStarted makes the row visible.
        this.Exporting.IsVisible = report.Exporting > ProcessStatus.NotStarted;
        this.Exporting.Status = report.Exporting switch
        {
            ProcessStatus.InProgress => "Exporting: In Progress",
            ProcessStatus.Completed => "Exporting: Done",
            _ => string.Empty,
        };
        this.Exporting.IsAnimationVisible = report.Exporting == ProcessStatus.InProgress && !report.ExportFailed;
        this.Packaging.IsVisible = report.Packaging > ProcessStatus.NotStarted;
        this.Packaging.Status = report.Packaging == ProcessStatus.NotStarted
            ? string.Empty
            : $"Packaged: {report.PackagingPercent}%";
        this.Packaging.IsAnimationVisible = report.Packaging == ProcessStatus.InProgress && !report.ExportFailed;

        var exportFailed = report.ExportFailed;
        this.Error.IsVisible = exportFailed;

        // Requires all three stages to be Completed and no failure, so done and exportFailed are
        // never both true.
        var done = !exportFailed
            && report.Fetching == ProcessStatus.Completed
            && report.Exporting == ProcessStatus.Completed
            && report.Packaging == ProcessStatus.Completed;
        this.Complete.IsVisible = done;

        // Exporting has no percent, so only fetching and packaging count; with integer division,
        // 80 and 39 give 59.
        this.Percent = (report.FetchingPercent + report.PackagingPercent) / 2;
        // Done is checked first, then Error, otherwise InProgress.
        this.ProgressState = done ? ProgressState.Done : exportFailed ? ProgressState.Error : ProgressState.InProgress;

        // Shows Stop while the export is running and Close once it has finished or failed.
        this.CloseButtonCaption = done || exportFailed ? "Close" : "Stop";
    }

    /// <summary>
    /// Cancel comes before Dispose because the source cannot be cancelled after it is disposed.
    /// </summary>
    public void Dispose()
    {
        _cts.Cancel();
        _cts.Dispose();
        GC.SuppressFinalize(this);
    }
}
