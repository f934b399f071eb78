/*
 * Resizes jpg, jpeg, png and gif images through SkiaSharpImageResizer, letting the supplied
 * scaling decide the target size. Other extensions throw. The work runs synchronously and is
 * returned as a completed task.
 */
namespace Surpass.ItemPorting.Packaging;

public class MultiFormatImageResizer : IFileResizer
{
    private readonly string[] _allowableExtensions = new []{ "jpg", "jpeg", "png", "gif" };
    
    public Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling,
        CancellationToken cancellationToken = default)
    {
        var normalizedExtension = FileUtility.NormalizeExtension(source.FileExtension);
        if (!_allowableExtensions.Contains(normalizedExtension))
        {
            throw new InvalidOperationException($"Source file extenstion '{normalizedExtension}' is not allowed");
        }

        cancellationToken.ThrowIfCancellationRequested();

        var resizer = new SkiaSharpImageResizer(TryResize, normalizedExtension);
        return Task.FromResult(resizer.TryResize(source.FileContent, out var resizedContent)
            ? FileResizeResult.Resized(resizedContent)
            : FileResizeResult.NotResized());

        // This adapts the integer pixel sizes to the float-based IMediaFileScaling.TryScale.
        bool TryResize(int w, int h, out float newW, out float newH)
            => scaling.TryScale(w, h, out newW, out newH);
    }
}
