/*
 * Serves the export exams view's lookup lists as id and reference pairs: centres, subjects (all,
 * or those of one centre), the tests of a subject and the forms of a test. Each call forwards to
 * the data provider. Only the centre lookup first awaits a site-level access check, so if that
 * check throws, no centres are fetched.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

[ViewService]
public class ExportExamsViewService: IExportExamsViewService
{
    readonly IExportExamsViewDataProvider _dataProvider;
    readonly ILogger _logger;

    public ExportExamsViewService(IExportExamsViewDataProvider dataProvider, ILogger<ExportExamsViewService> logger)
    {
        _dataProvider = dataProvider;
        _logger = logger;
    }

    [Description("Getting centres")]
    public async Task<IEnumerable<IdReferenceDto>> GetCentresAsync(
        CancellationToken ct)
    {
        // The check is awaited before the query, so a failure stops the centre lookup before any
        // data is requested.
        await _dataProvider.EnsureSiteLevelAccessAsync(ct).ConfigureAwait(false);

        return await _dataProvider.GetCentresAsync(ct).ConfigureAwait(false);
    }

    [Description("Getting subjects by center")]
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId,
        CancellationToken ct)
        => _dataProvider.GetSubjectsAsync(centreId, ct);

    [Description("Getting tests")]
    public Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId,
        CancellationToken ct)
        => _dataProvider.GetTestsAsync(subjectId, ct);

    [Description("Getting test forms")]
    public Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId,
        CancellationToken ct)
        => _dataProvider.GetTestFormsAsync(testId, ct);

    [Description("Getting subjects")]
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct) =>
        _dataProvider.GetSubjectsAsync(ct);
}
