/*
 * Cascading lookups for choosing exams to export: centres, subjects per centre or overall, tests
 * per subject and forms per test, each returned as id and reference pairs.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;
public interface IExportExamsViewDataProvider
{
    Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct);

    /// <summary>
    /// Returns no data, so its outcome is carried only by the task itself.
    /// </summary>
    Task EnsureSiteLevelAccessAsync(CancellationToken ct);
}
