/*
 * Tries to resize a file source under a scaling policy and returns a result.
 */
namespace Surpass.Export.Packaging;

public interface IFileResizer {
    Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default);
}
