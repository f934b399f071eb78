/*
 * Contract for filling cascading export pickers: centres first, then subjects, tests and test
 * forms, each later lookup keyed by the parent id chosen before it.
 */
namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public interface IExportExamsViewService
{
    public Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct);

    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct);

    public Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct);

    public Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct);

    /// <summary>
    /// Overload without a centre id, so subjects can be listed without first picking a centre.
    /// </summary>
    public Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct);
}
