/*
 * Turns publishing phase changes into immutable PublishProgress snapshots and sends each one to
 * the caller's progress sink. Each phase method copies the last snapshot with a with-expression,
 * changes a few flags, and assigns it through Report, which both stores and reports it. The
 * publisher calls start, fetch, export, package and complete in that order. Stop and fail clear
 * the active flags but keep the completion flags and counters. The archiver reports through the
 * explicit IProgress interface, which maps its percentage onto the packaging phase.
 */
using Surpass.Export.Packaging;

namespace Surpass.Publisher.Features.Publish._Internals;

public class PublishProgressReporter : IProgress<PackagingProgressReport>
{
    private readonly IProgress<PublishProgress> _progress;
    /// <summary>
    /// Starts as a default snapshot. StartPublishing replaces it outright, which drops any flags
    /// left from an earlier run.
    /// </summary>
    private PublishProgress _report = new();

    public PublishProgressReporter(IProgress<PublishProgress> progress)
    {
        _progress = progress;
    }

    private PublishProgress Report
    {
        get => _report;
        // The snapshot is stored first and then reported, so the getter always returns the last
        // value sent.
        set => _progress.Report(_report = value);
    }

    public void StartPublishing()
    {
        Report = new PublishProgress { IsPublishing = true };
    }

    public void StartFetching()
    {
        Report = Report with
        {
            IsPublishing = true,
            IsFetching = true,
            FetchingItemNumber = 0,
            IsFetchingCompleted = false
        };
    }

    public void StartFetchingNextItem()
    {
        // The count only grows here. After StartFetching sets it to 0, three calls report 1, 2 and
        // 3.
        Report = Report with
        {
            IsPublishing = true,
            IsFetching = true,
            FetchingItemNumber = Report.FetchingItemNumber + 1,
            IsFetchingCompleted = false
        };
    }

    public void CompleteFetching()
    {
        Report = Report with
        {
            IsFetching = false,
            IsFetchingCompleted = true
        };
    }

    public void StartExporting()
    {
        Report = Report with
        {
            IsPublishing = true,
            IsExporting = true,
            IsExportingCompleted = false
        };
    }

    public void CompleteExporting()
    {
        Report = Report with
        {
            IsExporting = false,
            IsExportingCompleted = true
        };
    }

    public void StartPackaging()
    {
        Report = Report with
        {
            IsPublishing = true,
            IsPackaging = true,
            PackagingPercent = 0,
            IsPackagingCompleted = false
        };
    }

    public void SetPackagingPercent(int percent)
    {
        Report = Report with
        {
            IsPublishing = true,
            IsPackaging = true,
            PackagingPercent = percent,
            IsPackagingCompleted = false
        };
    }

    public void CompletePackaging()
    {
        // Forces 100 even if the archiver's last report was lower, for example 97.
        Report = Report with
        {
            IsPackaging = false,
            PackagingPercent = 100,
            IsPackagingCompleted = true
        };
    }

    public void CompletePublishing()
    {
        Report = Report with
        {
            IsPublishing = false,
            IsPublishingCompleted = true
        };
    }

    public void StopPublishing()
    {
        // Completion flags and item counts survive, so the last snapshot still shows which phases
        // finished before the stop.
        Report = Report with
        {
            IsStopped = true,
            IsPublishing = false,

            IsFetching = false,
            IsExporting = false,
            IsPackaging = false,
        };
    }

    public void FailedPublishing()
    {
        Report = Report with
        {
            IsFailed = true,
            IsPublishing = false,

            IsFetching = false,
            IsExporting = false,
            IsPackaging = false,
        };
    }

    void IProgress<PackagingProgressReport>.Report(PackagingProgressReport report)
    {
        // Each archiver report also sets IsPublishing and IsPackaging again through
        // SetPackagingPercent.
        SetPackagingPercent(report.PercentCompleted);
    }
}
