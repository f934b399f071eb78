/*
 * Exports exam scripts to a file package, selecting the exams either by a list of keycodes or by a
 * local submission-date range and test form. Both public overloads wrap their fetch logic in a
 * delegate and pass it to the shared private pipeline. That pipeline validates the settings,
 * fetches the exams, renders them with ExamExporter and saves the package through the archiver.
 * One ExportProgressReporter is driven through the fetch, export and packaging phases, and any
 * exception marks it failed before being rethrown. In fully anonymous mode exams are fetched
 * twice: first without content to check the anonymisation codes, then with content for the export.
 */
using System.ComponentModel;

using Microsoft.Extensions.Logging;

using Surpass.Export;
using Surpass.Export.ExamsHtml;
using Surpass.Export.Packaging;
using Surpass.Logging;
using Surpass.Publisher.Features.ScriptsHtmlExport._Internals;
using Surpass.Publisher.UI;

using ExamsExportSettings = Surpass.Export.ExamsHtml.ExportSettings;

namespace Surpass.Publisher.Features.ScriptsHtmlExport;

[ViewService]
public class ScriptsHtmlExport : IScriptsHtmlExport
{
    private readonly IScriptsHtmlExportDataProvider _dataProvider;
    private readonly ExamExporter _examExporter;
    private readonly IFilePackageArchiver _archiver;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger _logger;

    public ScriptsHtmlExport(
        IScriptsHtmlExportDataProvider dataProvider,
        IFilePackageArchiver archiver,
        TimeProvider timeProvider,
        ILogger<ScriptsHtmlExport> logger)
    {
        _dataProvider = dataProvider;
        // The exporter is created here rather than injected, so every call on this service uses
        // the same instance.
        _examExporter = new ExamExporter();
        _archiver = archiver;
        _timeProvider = timeProvider;
        _logger = logger;
    }

    [Description("Downloading anonymisation CSV template")]
    public async Task DownloadAnonymisationCodesFileTemplateAsync(string path, CancellationToken ct)
    {
        // Writes the template to path, creating the file or overwriting an existing one; both
        // streams are disposed when the method ends.
        using var resourceStream = AnonymisationCodeCsvService.GenerateTemplate();
        using var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
        await resourceStream.CopyToAsync(fileStream, ct).ConfigureAwait(false);
    }

    [Description("Exporting scripts (keycodes)")]
    public async Task ExportExamsAsync(
        IEnumerable<string> keycodes,
        ExportExamsSettings settings,
        [SkipLogging] IProgress<ExportProgress> progress,
        CancellationToken ct)
    {
        // The lambda closes over keycodes and ct, so the pipeline only decides whether content is
        // loaded and which reporter receives progress.
        await ExportExamsAsync(
            (loadContent, reporter) => FetchExamsByKeycodeAsync(keycodes, loadContent, settings, reporter, ct),
            settings,
            progress,
            ct)
            .ConfigureAwait(false);
    }

    [Description("Exporting scripts (date range)")]
    public async Task ExportExamsAsync(
        DateOnly submittedFromLocal,
        DateOnly submittedToLocal,
        long testFormId,
        ExportExamsSettings settings,
        [SkipLogging] IProgress<ExportProgress> progress,
        CancellationToken ct)
    {
        await ExportExamsAsync(
            (loadContent, reporter) => FetchExamsByDataRangeAsync(submittedFromLocal, submittedToLocal, testFormId, loadContent, settings, reporter, ct),
            settings,
            progress,
            ct)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// fetchExamsAsync takes a loadContent flag and the reporter, and may be called once or twice
    /// per export, so it must be safe to repeat.
    /// </summary>
    private async Task ExportExamsAsync(
        Func<bool, ExportProgressReporter, Task<TestResult[]>> fetchExamsAsync,
        ExportExamsSettings settings,
        IProgress<ExportProgress> progress,
        CancellationToken ct)
    {
        var reporter = new ExportProgressReporter(progress);

        try
        {
            // Settings are validated before any progress is reported or any file is read.
            settings.Validate();

            reporter.StartFetching();

            ExamsExportSettings exportSettings;
            TestResult[] exams;

            if(settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous)
            {
                // Tells the reporter that two fetch passes will run. The CSV is parsed and checked
                // on its own first, so a bad file fails before any exam is requested. The
                // content-free fetch then lets the codes be checked against the exams it finds.
                reporter.MarkAsDoubleFetching();
                var codes = await AnonymisationCodeCsvService.ParseAsync(settings.AnonymisationCodesFilePath).ConfigureAwait(false);
                ScriptsHtmlsExportValidator.ValidateAnonymisationCodes(codes);
                exams = await fetchExamsAsync(false, reporter).ConfigureAwait(false);
                ScriptsHtmlsExportValidator.EnsureExamsNotEmpty(exams);
                ScriptsHtmlsExportValidator.ValidateAnonymisationCodes(codes, exams);
                exportSettings = MapExportSettings.From(settings, codes);
            }
            else
                exportSettings = MapExportSettings.From(settings, []);

            // Every mode ends with this fetch, which loads exam content; in anonymous mode its
            // result replaces the content-free list.
            exams = await fetchExamsAsync(true, reporter).ConfigureAwait(false);
            ScriptsHtmlsExportValidator.EnsureExamsNotEmpty(exams);

            reporter.CompleteFetching();
            // ExportExams takes no token, so this is the last cancellation point before the
            // synchronous render; SaveAsync honours ct again.
            ct.ThrowIfCancellationRequested();

            var result = ExportExams(exams, exportSettings, reporter);
            await SaveAsync(result.Package, settings, reporter, ct).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Any failure, including validation errors and cancellation, marks the reporter
            // failed; throw rethrows the same exception with its original stack.
            reporter.FailedExporting();
            throw;
        }
    }

    /// <summary>
    /// Runs the export synchronously, logging the settings before it and the exporter's report
    /// after it.
    /// </summary>
    private ExportResult ExportExams(IEnumerable<TestResult> exams, ExamsExportSettings settings, ExportProgressReporter reporter)
    {
        reporter.StartExporting();
        _logger.StartingToExportExams(settings);
        var result = _examExporter.ExportExams(exams, settings);
        _logger.ExamsExported(result.Report);
        reporter.CompleteExporting();
        return result;
    }

    private async Task SaveAsync(FilePackage package, ExportExamsSettings settings, ExportProgressReporter reporter, CancellationToken ct)
    {
        reporter.StartPackaging();
        _logger.StartingToSaveExportPackage(settings.PackageFilePath);
        // The reporter is passed to the archiver so packaging progress can be reported while the
        // file is written.
        await _archiver.SaveToFileAsync(package, settings.PackageFilePath, reporter, ct).ConfigureAwait(false);
        _logger.ExportPackageSaved();
        reporter.CompletePackaging();
    }

    /// <summary>
    /// Fetches exams one at a time in keycode order, with one data provider call each, and returns
    /// them in that order. keycodes is enumerated three times (two counts and the loop), so it must
    /// yield the same items on every pass.
    /// </summary>
    private async Task<TestResult[]> FetchExamsByKeycodeAsync(
        IEnumerable<string> keycodes,
        bool loadContent,
        ExportExamsSettings settings,
        ExportProgressReporter reporter,
        CancellationToken ct)
    {
        _logger.StartingToFetchExams(keycodes);
        reporter.CalculatePercentPerFetch(keycodes.Count());
        var exams = new List<TestResult>(keycodes.Count());

        foreach (var keycode in keycodes)
        {
            var filter = new ExamKeycodeFilter(keycode, loadContent, settings.HideComputerMarkedItems);
            var exam = await _dataProvider.GetTestResultAsync(filter, ct).ConfigureAwait(false);
            exams.Add(exam);
            reporter.TestFetched();
        }

        _logger.ExamsFetched(exams.Count);
        return exams.ToArray();
    }

    private async Task<TestResult[]> FetchExamsByDataRangeAsync(
        DateOnly submittedFromLocal,
        DateOnly submittedToLocal,
        long testFormId,
        bool loadContent,
        ExportExamsSettings settings,
        ExportProgressReporter reporter,
        CancellationToken ct)
    {
        _logger.StartingToFetchKeycodes(submittedFromLocal, submittedToLocal, testFormId);
        // The range covers whole local days with both ends inclusive, from the start of the first
        // day to the last tick of the last day. When from equals to, all 24 hours of that one day
        // are covered.
        var submittedFromDateTime = submittedFromLocal.ToDateTime(TimeOnly.MinValue);
        var submittedToDateTime = submittedToLocal.ToDateTime(TimeOnly.MaxValue);

        var filter = new ExamsDateRangeFilter(submittedFromDateTime, submittedToDateTime, testFormId, loadContent, settings.HideComputerMarkedItems);
        var testsKeycodes = await _dataProvider.GetTestsKeycodesAsync(filter, ct).ConfigureAwait(false);
        // The keycodes found are fetched through the keycode path, which reports progress for each
        // exam.
        TestResult[] exams = await FetchExamsByKeycodeAsync(testsKeycodes, loadContent, settings, reporter, ct).ConfigureAwait(false);

        // The fetched exams are then narrowed by their UTC submission time against the same
        // bounds.
        exams = FilterTestsResultsByDate(exams, submittedFromDateTime, submittedToDateTime);

        _logger.ExamsFetchedAfterFiltering(exams);
        return exams;
    }

    /// <summary>
    /// The bounds are Unspecified-kind local times and are converted to UTC with the time
    /// provider's local zone. For example, in a UTC+2 zone a from of 00:00 local becomes 22:00 UTC
    /// on the previous day. An exam is kept when SubmittedDateUtc lies within both converted
    /// bounds, inclusive.
    /// </summary>
    private TestResult[] FilterTestsResultsByDate(IEnumerable<TestResult> results, DateTime submittedFrom, DateTime submittedTo)
    {
        var submittedFromUtc = TimeZoneInfo.ConvertTimeToUtc(submittedFrom, _timeProvider.LocalTimeZone);
        var submittedToUtc = TimeZoneInfo.ConvertTimeToUtc(submittedTo, _timeProvider.LocalTimeZone);
        return results.Where(result => result.SubmittedDateUtc >= submittedFromUtc && result.SubmittedDateUtc <= submittedToUtc).ToArray();
    }
}
