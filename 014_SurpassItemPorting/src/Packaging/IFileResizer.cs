/*
 * Resizes a source asynchronously under a scaling rule and reports the outcome in a
 * FileResizeResult.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Packaging;

public interface IFileResizer
{
    Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default);
}
