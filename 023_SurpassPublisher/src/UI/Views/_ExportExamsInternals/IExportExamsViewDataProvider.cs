/*
 * Lookup data for the export view as IdReferenceDto lists: centres, subjects (all or for one
 * centre), tests for a subject and forms for a test, plus a site-level access check.
 */
namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public interface IExportExamsViewDataProvider
{
	Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct);

	Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId,
		CancellationToken ct);

	Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct);

	Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId,
		CancellationToken ct);

	Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId,
		CancellationToken ct);

	Task EnsureSiteLevelAccessAsync(CancellationToken ct);
}
