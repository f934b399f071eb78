/*
 * Turns per-file packaging events into percent reports. StartPackaging sends 0, each FilePackaged
 * adds an equal integer share, and CompletePackaging raises the total to 100 if it is below that.
 */
using Surpass.ItemPorting.Utility;

namespace Surpass.ItemPorting.Packaging;

internal class PackagingProgressReporter
{
    private readonly IProgress<PackagingProgressReport> _progress;
    private readonly int _percentPerFile;
    private PackagingProgressReport _report = new(0);

    public PackagingProgressReporter(IProgress<PackagingProgressReport> progress, int filesCount)
    {
        _progress = progress;
        // Zero files give a step of zero, which avoids dividing by zero. Integer division drops
        // remainders, so 3 files give 33 each and reach 99 before completion.
        _percentPerFile = filesCount > 0 ? 100 / filesCount : 0;
    }

    private PackagingProgressReport Report
    {
        get => _report;

        // Storing and reporting happen in one step, so every change is published.
        set => _progress.Report(_report = value);
    }

    public void StartPackaging()
    {
        Report = new PackagingProgressReport(0);
    }

    public void FilePackaged()
    {
        Report = new PackagingProgressReport(Report.PercentCompleted + _percentPerFile);
    }

    public void CompletePackaging()
    {
        if (Report.PercentCompleted < 100)
            Report = new PackagingProgressReport(100);
    }
}
