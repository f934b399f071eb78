/*
 * Accepts only jpg, jpeg, bmp, png and svg media, going by the normalized extension; anything else
 * yields one warning. The item and content exporters drop any media that has such a message.
 */
namespace Surpass.Export.AdobeInDesign;

public class MediaValidator : IMediaValidator
{
    public IEnumerable<ErrorMessage> Validate(Media media)
    {
        var extension = FileUtility.NormalizeExtension(media.Metadata.FileExtension);
        if (IsMediaSupported(extension) is false)
        {
            yield return new ErrorMessage(ErrorLevel.Warning, 
                $"Media with ID {media.Id} is not supported. It will be suppressed");
        }
    }

    private static bool IsMediaSupported(string extension)
    {
        // This is an exact string comparison, so matching depends on what the normalization
        // returns.
        return extension == "jpg"
               || extension == "jpeg"
               || extension == "bmp"
               || extension == "png"
               || extension == "svg";
    }
}
