/*
 * Entry point for the export-exams tab. It validates the user's choices and fetches test results
 * through the data provider, either by a list of keycodes or by a submission date range and test
 * form. It then hands the results to the exams exporter, which builds and saves the package. The
 * remaining methods pass straight through to the provider to fill the cascading pickers: centres,
 * then the subjects of a centre, the tests of a subject and the forms of a test, whose id feeds
 * the date-range overload.
 */
using Microsoft.Extensions.Logging;
using System.ComponentModel;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

[ViewService]
public class ExportExamsTabService : IExportExamsTabService
{
    private readonly IExportExamsTabDataProvider _dataProvider;
    private readonly IExamsExporter _exporter;
    private readonly ILogger<ExportExamsTabService> _logger;

    public ExportExamsTabService(IExportExamsTabDataProvider dataProvider, IExamsExporter exporter, ILogger<ExportExamsTabService> logger)
    {
        _dataProvider = dataProvider;
        _exporter = exporter;
        _logger = logger;
    }

    [Description("Low school exams exporting (keycodes)")]
    public async Task ExportExamsAsync(IEnumerable<string> keycodes, ExportExamsSettings settings, CancellationToken ct)
    {
        // An empty keycode list is rejected before settings validation or any fetch, so no request
        // is made for nothing.
        if (!keycodes.Any())
        {
            throw new AppException(AppErrorCode.ValueExpected, "There are no tests available");
        }

        // Settings are validated before fetching, so invalid choices fail without querying the
        // provider.
        settings.Validate();

        _logger.StartingToFetchExams(keycodes);

        var exams = await _dataProvider.GetTestResultsAsync(keycodes, settings, ct).ConfigureAwait(false);

        _logger.ExamsFetched(exams.Length);

        await _exporter.ExportExamsAsync(exams, settings, ct).ConfigureAwait(false);
    }

    [Description("Low school exams exporting (date range)")]
    public async Task ExportExamsAsync(DateOnly submittedFromLocal, DateOnly submittedToLocal, long testFormId, ExportExamsSettings settings, CancellationToken ct)
    {
        settings.Validate();

        _logger.StartingToFetchExams(submittedFromLocal, submittedToLocal, testFormId);

        var exams = await _dataProvider.GetTestResultsAsync(submittedFromLocal, submittedToLocal, testFormId, settings, ct).ConfigureAwait(false);

        _logger.ExamsFetched(exams.Length);

        // Emptiness can only be known after the fetch here, so a range with no submissions fails
        // after the query rather than before it. The fetched count, including zero, is logged
        // first.
        if (exams.Length == 0)
        {
            throw new AppException(AppErrorCode.ValueExpected, "There are no tests available");
        }

        await _exporter.ExportExamsAsync(exams, settings, ct).ConfigureAwait(false);
    }

    [Description("Getting centres")]
    public Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct)
        => _dataProvider.GetCentresAsync(ct);

    [Description("Getting subjects")]
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct)
        => _dataProvider.GetSubjectsAsync(centreId, ct);

    [Description("Getting tests")]
    public Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct)
        => _dataProvider.GetTestsAsync(subjectId, ct);

    [Description("Getting test forms")]
    public Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct)
        => _dataProvider.GetTestFormsAsync(testId, ct);
}
