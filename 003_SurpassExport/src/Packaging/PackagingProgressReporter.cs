namespace Surpass.Export.Packaging;

/// <summary>
/// Generates and reports the progress report.
/// </summary>
internal class PackagingProgressReporter
{
    private readonly IProgress<PackagingProgressReport> _progress;
    private readonly int _percentPerFile;
    private PackagingProgressReport _report = new(0);

    /// <summary>
    /// Initializes a new instance of the <see cref="PackagingProgressReporter" /> class.
    /// </summary>
    /// <param name="progress">
    /// The <see cref="IProgress{T}" /> instance which <see cref="PackagingProgressReport" />s are reported to.
    /// </param>
    /// <param name="filesCount">The amount of files that are supposed to be completed.</param>
    public PackagingProgressReporter(IProgress<PackagingProgressReport> progress, int filesCount)
    {
        _progress = progress;
        // Integer division drops the remainder: 3 files give 33 each, reaching 99, and
        // CompletePackaging supplies the last step; above 100 files each step is 0.
        _percentPerFile = filesCount > 0 ? 100 / filesCount : 0;
    }

    private PackagingProgressReport Report
    {
        get => _report;
        // Every assignment is reported immediately, including the start and completion reports.
        set => _progress.Report(_report = value);
    }

    public void StartPackaging() => Report = new PackagingProgressReport(0);

    public void FilePackaged() => Report = new PackagingProgressReport(Report.PercentCompleted + _percentPerFile);

    public void CompletePackaging()
    {
        // The final 100 is only sent when the per-file steps did not already reach it.
        if (Report.PercentCompleted < 100)
            Report = new PackagingProgressReport(100);
    }
}
