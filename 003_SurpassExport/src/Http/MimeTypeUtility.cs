/*
 * Maps a file extension to a MIME type string from MimeTypes by first normalizing it with
 * FileUtility.NormalizeExtension and then matching it against a fixed table of image, audio,
 * video, document and text extensions.
 */
namespace Surpass.Export.Http;

/// <summary>
///     Provides methods for manipulating mime types.
/// </summary>
public static class MimeTypeUtility
{
    /// <summary>
    ///     Gets the mime type from an extension.
    /// </summary>
    /// <param name="extension">The extension to return a mime type for.</param>
    /// <returns>A mime type that corresponds with the specified file extension.</returns>
    public static string GetMimeTypeFromExtension(string extension)
    {
        // A null or an empty extension is rejected up front, and both cases throw
        // ArgumentNullException, even though an empty string is not null.
        if (string.IsNullOrEmpty(extension))
        {
            throw new ArgumentNullException(nameof(extension));
        }

        // Lowercases and drops one leading dot, so ".JPG" and "jpg" both become "jpg"; a lone "."
        // becomes empty here and falls through to the default arm below.
        extension = FileUtility.NormalizeExtension(extension);

        // Several extensions share one type, e.g. "jpeg" and "jfif" both give image/jpeg; any
        // extension not listed, such as "exe", yields application/octet-stream.
        return extension switch
        {
            "bmp" => MimeTypes.ImageBmp,
            "gif" => MimeTypes.ImageGif,
            "jpg" or "jpeg" or "pjp" or "pjpeg" or "jfif" => MimeTypes.ImageJpeg,
            "png" => MimeTypes.ImagePng,
            "cdr" => MimeTypes.ImageCdr,
            "svg" or "svgz" => MimeTypes.ImageSvg,
            "tiff" => MimeTypes.ImageTiff,

            "mp3" => MimeTypes.AudioMpeg,
            "wav" => MimeTypes.AudioWav,

            "mpg" or "mpeg" => MimeTypes.VideoMpeg,
            "mp4" or "m4v" => MimeTypes.VideoMP4,
            "flv" => MimeTypes.VideoFlv,
            "avi" => MimeTypes.VideoAvi,
            "wmv" => MimeTypes.VideoMsWmv,
            "mov" => MimeTypes.VideoQuicktime,
            "webm" => MimeTypes.VideoWebm,


            "swf" => MimeTypes.ApplicationShockwaveFlash,
            "pdf" => MimeTypes.ApplicationPdf,
            "doc" or "dot" => MimeTypes.ApplicationDoc,
            "docx" => MimeTypes.ApplicationDocx,
            "ppt" => MimeTypes.ApplicationPpt,
            "pptx" => MimeTypes.ApplicationPptx,
            "xls" => MimeTypes.ApplicationXls,
            "xlsx" => MimeTypes.ApplicationXlsx,
            "zip" => MimeTypes.ApplicationZip,
            "urls" => MimeTypes.ApplicationUrlsXml,
            "accdb" => MimeTypes.ApplicationMsAccess,
            "rdata" => MimeTypes.ApplicationRdata,
            "js" => MimeTypes.ApplicationJavascript,

            "txt" or "rmd" or "text" => MimeTypes.TextPlain,
            "htm" or "shtm" or "html" or "shtml" or "ehtml" => MimeTypes.TextHtml,

            _ => MimeTypes.ApplicationOctetStream
        };
    }
}
