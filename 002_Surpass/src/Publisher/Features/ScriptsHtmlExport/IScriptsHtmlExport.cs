/*
 * Exports exam scripts as HTML, choosing the exams either by explicit keycodes or by a submission
 * date range and test form, with progress reporting and cancellation.
 */
namespace Surpass.Publisher.Features.ScriptsHtmlExport;

public interface IScriptsHtmlExport
{
    Task ExportExamsAsync(
        IEnumerable<string> keycodes,
        ExportExamsSettings settings,
        IProgress<ExportProgress> progress, 
        CancellationToken ct);
    
    /// <summary>
    /// The DateOnly bounds are local dates of submission, and the range is limited to a single test
    /// form id.
    /// </summary>
    Task ExportExamsAsync(
        DateOnly submittedFromLocal, 
        DateOnly submittedToLocal, 
        long testFormId, 
        ExportExamsSettings settings,
        IProgress<ExportProgress> progress, 
        CancellationToken ct);

    /// <summary>
    /// Writes the anonymisation codes template file to the given path.
    /// </summary>
    Task DownloadAnonymisationCodesFileTemplateAsync(
        string path,
        CancellationToken ct);
}
