/*
 * Turns already-fetched exam results into an export package and writes it to disk. The UI settings
 * are copied into the library's export settings. The exporter then builds a package plus a report,
 * and the archiver saves the package to the chosen path. Each stage is logged before and after.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.LawSchoolsHtml;
using Surpass.ItemPorting.Packaging;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

public class ExamsExporter : IExamsExporter
{
    private readonly ExamExporter _examExporter;
    private readonly IFilePackageArchiver _archiver;
    private readonly ILogger _logger;

    public ExamsExporter(IFilePackageArchiver archiver, ILogger<ExamsExporter> logger)
    {
        _examExporter = new ExamExporter();
        _archiver = archiver;
        _logger = logger;
    }

    public async Task ExportExamsAsync(IEnumerable<TestResult> exams, ExportExamsSettings settings, CancellationToken ct)
    {
        var exportSettings = CreateExportSettings(settings);

        // Cancellation is checked here and passed to the save. ExportExams takes no token, so once
        // it starts it runs to completion.
        ct.ThrowIfCancellationRequested();

        _logger.StartingToExportLawSchoolExams(exportSettings);

        var result = _examExporter.ExportExams(exams, exportSettings);

        _logger.LawSchoolExamsExported(result.Report);

        _logger.StartingToSaveExportPackage(settings.PackageFilePath);

        await _archiver
            .SaveToFileAsync(result.Package, settings.PackageFilePath, ct: ct)
            .ConfigureAwait(false);

        _logger.ExportPackageSaved();
    }

    /// <summary>
    /// Only the three visibility flags carry over. The package path is used for saving, not for
    /// building the export.
    /// </summary>
    private static ExportSettings CreateExportSettings(ExportExamsSettings settings) => new()
    {
        ShowCandidateDetails = settings.ShowCandidateDetails,
        ShowAwardedMarks = settings.ShowAwardedMarks,
        ShowCorrectAnswers = settings.ShowCorrectAnswers,
    };
}
