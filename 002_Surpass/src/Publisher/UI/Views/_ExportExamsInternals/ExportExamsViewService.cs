/*
 * Gives the export exams view centres, subjects, tests and test forms by forwarding each request
 * to the injected data provider, with a Description attribute labelling each operation. Only the
 * centre lookup adds a step: it runs the site-level access check first.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;

#pragma warning disable SA1600

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

[ViewService]
public class ExportExamsViewService : IExportExamsViewService
{
    private readonly IExportExamsViewDataProvider _dataProvider;
    private readonly ILogger _logger;

    public ExportExamsViewService(IExportExamsViewDataProvider dataProvider, ILogger<ExportExamsViewService> logger)
    {
        _dataProvider = dataProvider;
        _logger = logger;
    }

    #region Centres

    [Description("Getting centres")]
    public async Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct)
    {
        // The check runs before any paging, so a user without permission gets a ForbiddenException
        // instead of a partial list or a failure midway; the other lookups do not repeat this
        // check.
        await _dataProvider.EnsureSiteLevelAccessAsync(ct).ConfigureAwait(false);

        return await _dataProvider.GetCentresAsync(ct).ConfigureAwait(false);
    }

    #endregion

    #region Subjects

    [Description("Getting subjects by center")]
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct) =>
        _dataProvider.GetSubjectsAsync(centreId, ct);

    [Description("Getting subjects")]
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct) =>
        _dataProvider.GetSubjectsAsync(ct);

    #endregion

    #region Tests

    [Description("Getting tests")]
    public Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct) =>
        _dataProvider.GetTestsAsync(subjectId, ct);

    #endregion

    #region Test Forms

    [Description("Getting test forms")]
    public Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct) =>
        _dataProvider.GetTestFormsAsync(testId, ct);

    #endregion
}
