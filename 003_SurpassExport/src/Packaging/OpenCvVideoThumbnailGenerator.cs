/*
 * Produces a video thumbnail from the first frame. The source stream is written to a temporary
 * file, the first frame is read with OpenCV, a watermark image is stamped near its top-left
 * corner, and the result is scaled to the requested width and returned as a memory stream. Only
 * the six listed video extensions are accepted.
 */
using System;
using System.IO;
using System.Linq;
using OpenCvSharp;
using Surpass.Export.Resources;

namespace Surpass.Export.Packaging
{
    /// <summary>
    /// Creates a thumbnail from the video by getting its first frame using <see href="https://opencv.org/"/> package
    /// </summary>
    public class OpenCvVideoThumbnailGenerator : IThumbnailGenerator
    {
        //supported video formats
        private readonly string[] _allowableExtensions = { "mp4", "avi", "mov", "flv", "wmv", "mkv" };
        /// <summary>
        /// The watermark width is one quarter of the frame width.
        /// </summary>
        private const float _scaleFactorForWatermark = 4f;
        private static readonly Resources.EmbeddedResource _watermarkResource = EmbeddedResources.VideoWatermark;

        public Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
        {
            string extension = FileUtility.NormalizeExtension(source.FileExtension);
            if (!_allowableExtensions.Contains(extension))
            {
                throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
            }
            //OpenCv requires a file path to process video content, not a stream, so firstly create a temp file
            string tempFilePath = FileUtility.SaveStreamToTempFileAsync(source.FileContent).Result;
            using Mat firstFrame = ReadFirstFrame(tempFilePath);
            using Mat watermarkedImage = SignWithWatermark(firstFrame);
            using Mat scaledImage = Scale(watermarkedImage, settings.Width);
            //delete tmp file after successfull processing
            FileUtility.RemoveFile(tempFilePath);
            return scaledImage.ToMemoryStream();
        }

        private static Mat ReadFirstFrame(string videoFilePath)
        {
            using VideoCapture vc = new VideoCapture(videoFilePath);
            Mat firstFrame = new Mat();
            // Read returns false when no frame can be decoded, such as for an empty video, and
            // that is reported as OpenCVException.
            if (!vc.Read(firstFrame))
            {
                throw new OpenCVException();
            }

            return firstFrame;
        }

        private static Mat SignWithWatermark(Mat image)
        {
            using Mat watermark = GetScaledWatermark(image.Width);
            // The margin is 2% of the frame width, used for both left and top: a 1280-wide frame
            // gets a 320-wide watermark at (26, 26), since 1280*0.02 = 25.6 rounds to 26.
            int left = (int)Math.Round(image.Cols * 0.02);
            int top = left;
            Rect region = new Rect(left, top, watermark.Cols, watermark.Rows);
            // Copies into a region view of the frame, so the frame's own pixels are overwritten
            // and the same Mat is returned.
            watermark.CopyTo(image[region]);
            return image;
        }

        private static Mat GetScaledWatermark(int imageWidth)
        {
            using Mat srcWatermark = Mat.FromStream(_watermarkResource.GetContent(), ImreadModes.Color);
            float watermarkWidth = imageWidth / _scaleFactorForWatermark;
            float watermarkHeight = watermarkWidth * srcWatermark.Height / srcWatermark.Width;
            Mat scaledWatermark = srcWatermark.Resize(
                new Size((int)watermarkWidth, (int)watermarkHeight),
                interpolation: InterpolationFlags.Linear
            );
            return scaledWatermark;
        }

        private static Mat Scale(Mat source, int newWidth)
        {
            // Integer arithmetic keeps the aspect ratio with truncation: a 1280x720 frame at width
            // 200 gives 200*720/1280 = 112. Area interpolation suits shrinking.
            int newHeight = newWidth * source.Height / source.Width;
            return source.Resize(new Size(newWidth, newHeight), interpolation: InterpolationFlags.Area);
        }
    }
}
