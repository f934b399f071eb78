/*
 * Classifies file extensions into media types from a fixed list and decides whether an extension
 * can be exported for a platform. Both public checks normalize the extension before the shared
 * lookup. GetMediaType throws for unknown extensions, while IsSupportedMedia answers false.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public static class MediaHelper
{
    public static bool IsSupportedMedia(string extension, TargetPlatform platform)
    {
        extension = FileUtility.NormalizeExtension(extension);
        // WAV is rejected for the browser target even though the lookup below knows it as audio.
        if (platform == TargetPlatform.Browser && extension == "wav")
        {
            return false;
        }
        return TryGetMediaType(extension, out _);
    }

    public static bool IsImage(string extension) => GetMediaType(extension) == MediaType.Image;

    public static MediaType GetMediaType(string extension)
    {
        extension = FileUtility.NormalizeExtension(extension);
        if (!TryGetMediaType(extension, out var mediaType))
        {
            throw new NotSupportedException($"Media file with the \"{extension}\" extension is not supported");
        }
        return mediaType.Value;
    }

    private static bool TryGetMediaType(string normalizedExtension, [NotNullWhen(true)] out MediaType? mediaType)
    {
        // Matches are exact and dotless, such as "pdf", so the extension must reach here already
        // in that form; anything unmatched yields null.
        mediaType = normalizedExtension switch
        {
            "pdf" => MediaType.Pdf,
            "jpg" or "png" or "svg" or "gif" or "jpeg" => MediaType.Image,
            "mp3" or "wav" => MediaType.Audio,
            "mp4" => MediaType.Video,
            "xls" or "xlsx" => MediaType.Spreadsheet,
            _ => null
        };
        return mediaType != null;
    }
}
