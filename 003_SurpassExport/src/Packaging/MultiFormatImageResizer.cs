namespace Surpass.Export.Packaging;

/// <summary>
/// Resizes the some image formats, such as jpeg, png or gif.
/// If the file extension is not suppoted, the <see cref="InvalidOperationException"/> exception will be thrown.
/// </summary>
public class MultiFormatImageResizer : IFileResizer
{
	private readonly string[] _allowableExtensions = ["jpg", "jpeg", "png", "gif"];

	/// <inheritdoc /> 
	public Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default)
	{
		var extension = FileUtility.NormalizeExtension(source.FileExtension);

		// Unsupported extensions throw instead of returning NotResized, so callers must route only
		// these formats here.
		if (!_allowableExtensions.Contains(extension))
		{
			throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
		}

		cancellationToken.ThrowIfCancellationRequested();

		// Adapts the scaling rule to the resizer's callback; the new size comes straight from
		// TryScale.
		var imageResizer = new SkiaSharpImageResizer((int w, int h, out float newW, out float newH) =>
			scaling.TryScale(w, h, out newW, out newH), extension);

		if (!imageResizer.TryResize(source.FileContent, out var image))
		{
			return Task.FromResult(FileResizeResult.NotResized());
		}

		return Task.FromResult(FileResizeResult.Resized(image));
	}
}
