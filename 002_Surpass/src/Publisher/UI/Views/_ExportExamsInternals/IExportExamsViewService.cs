/*
 * View-facing lookups for the exam export screen, matching the data provider's centre, subject,
 * test and form queries but without the site-level access check.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public interface IExportExamsViewService
{
    Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct);

    Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct);

    /// <summary>
    /// Returns subjects without a centre filter, alongside the centre-scoped overload.
    /// </summary>
    Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct);
}
