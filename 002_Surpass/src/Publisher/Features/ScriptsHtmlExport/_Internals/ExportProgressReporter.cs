/*
 * Turns calls from the export workflow into successive ExportProgress snapshots for the fetching,
 * exporting and packaging stages, and pushes each snapshot to the wrapped progress sink. Every
 * change goes through the Report property, so callers see each step. For fetching,
 * MarkAsDoubleFetching, if it is used, and CalculatePercentPerFetch must run before any
 * TestFetched.
 */
using Surpass.Export.Packaging;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

public class ExportProgressReporter : IProgress<PackagingProgressReport>
{
    private readonly IProgress<ExportProgress> _progress;

    private bool _isDoubleFetching;
    /// <summary>
    /// Stays null until CalculatePercentPerFetch runs, and TestFetched throws while it is null.
    /// </summary>
    private int? _percentPerTestFetching;
    private ExportProgress _report = new();

    public ExportProgressReporter(IProgress<ExportProgress> progress) => _progress = progress;

    private ExportProgress Report
    {
        get => _report;
        set
        {
            // Stores the new snapshot before reporting it, so the next with-expression builds on
            // what was just published.
            _progress.Report(_report = value);
        }
    }

    public void StartFetching()
    {
        Report = Report with { Fetching = ProcessStatus.InProgress, FetchingPercent = 0 };
    }

    public void MarkAsDoubleFetching()
    {
        _isDoubleFetching = true;
    }

    public void CalculatePercentPerFetch(int testsCount)
    {
        var fetchingsCount = _isDoubleFetching ? 2 : 1;
        // Zero tests give 0 per fetch, which avoids dividing by zero.
        if (testsCount == 0)
            _percentPerTestFetching = 0;
        // The ??= keeps the first value computed, so later calls change nothing. Integer division
        // truncates: for example, 3 tests fetched twice give 100 / 6 = 16 per fetch, which reaches
        // 96 after six fetches until CompleteFetching sets it to 100.
        _percentPerTestFetching ??= 100 / (testsCount * fetchingsCount);
    }

    public void TestFetched()
    {
        if(_percentPerTestFetching is null)
            throw new InvalidOperationException("Percent per test fetching has not been calculated.");

        Report = Report with { FetchingPercent = Report.FetchingPercent + (int)_percentPerTestFetching };
    }

    public void CompleteFetching()
    {
        Report = Report with { Fetching = ProcessStatus.Completed, FetchingPercent = 100 };
    }

    public void StartExporting()
    {
        Report = Report with { Exporting = ProcessStatus.InProgress };
    }

    public void CompleteExporting()
    {
        Report = Report with { Exporting = ProcessStatus.Completed };
    }

    public void StartPackaging()
    {
        Report = Report with { Packaging = ProcessStatus.InProgress, PackagingPercent = 0 };
    }

    public void SetPackagingPercent(int percent)
    {
        Report = Report with { PackagingPercent = percent };
    }

    public void CompletePackaging()
    {
        Report = Report with { Packaging = ProcessStatus.Completed, PackagingPercent = 100 };
    }

    public void FailedExporting()
    {
        Report = Report with { ExportFailed = true };
    }

    /// <summary>
    /// Percent updates from the packaging library only change the packaging percent, never its
    /// status.
    /// </summary>
    void IProgress<PackagingProgressReport>.Report(PackagingProgressReport report) => SetPackagingPercent(report.PercentCompleted);
}
