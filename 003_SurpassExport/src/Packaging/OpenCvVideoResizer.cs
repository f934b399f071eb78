/*
 * Resizes video files by copying the input stream to a temporary file, reading the frame size with
 * OpenCV, asking the scaling for a new size, and re-encoding every frame into a second temporary
 * MP4V file. The input temp file is removed whether resizing succeeds or fails. The output file is
 * returned wrapped so that disposing the stream deletes it, which leaves that cleanup to the
 * caller.
 */
using System.Diagnostics.CodeAnalysis;

using OpenCvSharp;

namespace Surpass.Export.Packaging;

/// <summary>
/// Resizes the some video formats, such as MP4, AVI, MOV, FLV, WMV or MKV.
/// If the file extension is not suppoted, the <see cref="InvalidOperationException"/> exception will be thrown.
/// </summary>
public class OpenCvVideoResizer : IFileResizer
{
	private readonly string[] _allowableExtensions = ["mp4", "avi", "mov", "flv", "wmv", "mkv"];

	/// <inheritdoc /> 
	public async Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default)
	{
		var extension = FileUtility.NormalizeExtension(source.FileExtension);

		if (!_allowableExtensions.Contains(extension))
		{
			throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
		}

		cancellationToken.ThrowIfCancellationRequested();

		// OpenCV's VideoCapture opens videos by path, so the stream content has to be on disk
		// first.
		var tempFilename = await FileUtility.SaveStreamToTempFileAsync(source.FileContent).ConfigureAwait(false);

		try
		{
			cancellationToken.ThrowIfCancellationRequested();

			return TryResizeVideo(tempFilename, scaling, out var resizedVideo) ? FileResizeResult.Resized(resizedVideo) :
				FileResizeResult.NotResized();
		}
		finally
		{
			FileUtility.RemoveFile(tempFilename);
		}
	}

	private static bool TryResizeVideo(string filename, IMediaFileScaling scaling, [NotNullWhen(true)] out Stream? resizedVideo)
	{
		using var capture = new VideoCapture(filename);

		// Capture properties come back as doubles and are converted to whole pixel counts.
		var width = Convert.ToInt32(capture.Get(VideoCaptureProperties.FrameWidth));
		var height = Convert.ToInt32(capture.Get(VideoCaptureProperties.FrameHeight));

		if (!scaling.TryScale(width, height, out var newWidth, out var newHeight))
		{
			resizedVideo = null;

			return false;
		}

		var frameSize = new Size((double)newWidth, (double)newHeight);
		var fileStream = ResizeVideoCapture(capture, frameSize);
		resizedVideo = new DeleteFileAfterClosingStreamWrapper(fileStream);

		return true;
	}

	private static FileStream ResizeVideoCapture(VideoCapture videoCapture, Size frameSize)
	{
		var tempFilename = FileUtility.GetTempPathForMp4();
		// The writer has its own using block so it is disposed, and its output finished, before
		// the file is reopened for reading below. The frame rate is copied from the source.
		using (var writer = new VideoWriter(tempFilename, FourCC.MP4V, videoCapture.Fps, frameSize))
		{
			using var frame = new Mat();

			while (videoCapture.Read(frame))
			{
				using var resizedFrame = new Mat();
				// Every frame is resized to the same target size the writer was opened with.
				Cv2.Resize(frame, resizedFrame, frameSize);
				writer.Write(resizedFrame);
			}
		}

		return File.OpenRead(tempFilename);
	}
}
