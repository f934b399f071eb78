/*
 * Contract for exporting law school exam scripts, picked either by keycodes or by a local
 * submission date range plus test form, and for saving the anonymisation-code CSV template to a
 * path.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public interface ILawSchoolHtmlExport
{
	Task ExportExamsAsync(IEnumerable<string> keycodes, ExportExamsSettings settings,
		IProgress<ExportProgress> progress, CancellationToken ct);

	Task ExportExamsAsync(
		DateOnly submittedFromLocal,
		DateOnly submittedToLocal,
		long testFormId,
		ExportExamsSettings settings,
		IProgress<ExportProgress> progress,
		CancellationToken ct);

	Task DownloadAnonymisationCodesFileTemplateAsync(string path, CancellationToken ct);
}
