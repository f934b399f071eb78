/*
 * Processes a file's content stream and reports the outcome as a result.
 */
namespace Surpass.Export.Packaging;

public interface IFilePreprocessor {
    Task<FileProcessResult> TryProcessAsync(Stream fileContent, CancellationToken cancellationToken = default);
}
