/*
 * Processes a file's content stream asynchronously into a FileProcessResult, with cancellation
 * support.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Packaging;

public interface IFilePreprocessor
{
    Task<FileProcessResult> TryProcessAsync(Stream fileContent, CancellationToken cancellationToken = default);
}
