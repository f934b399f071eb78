/*
 * Holds MIME type strings as public constants grouped by top-level type, and
 * MimeTypeUtility.GetMimeTypeFromExtension draws its results from them.
 */
namespace Surpass.Export.Http;

/// <summary>
///     Contains all mime type constants supported by Surpass.
/// </summary>
public sealed class MimeTypes
{
    /// <summary>
    /// Being const, these values are compiled into each calling assembly, so changing one requires
    /// rebuilding the code that references it.
    /// </summary>
    public const string ImageBmp = "image/bmp";
    public const string ImageGif = "image/gif";
    public const string ImageJpeg = "image/jpeg";
    public const string ImagePng = "image/png";
    public const string ImageTiff = "image/tiff";
    public const string ImageCdr = "image/cdr";
    /// <summary>
    /// The +xml suffix marks an XML-based format, as with ApplicationUrlsXml, which is returned for
    /// the urls extension.
    /// </summary>
    public const string ImageSvg = "image/svg+xml";

    public const string AudioMpeg = "audio/mpeg";
    public const string AudioWav = "audio/wav";

    public const string VideoMpeg = "video/mpeg";
    public const string VideoMP4 = "video/mp4";
    public const string VideoFlv = "video/x-flv";
    public const string VideoFlv2 = "video/flv";
    public const string VideoAvi = "video/avi";
    public const string VideoMsWmv = "video/x-ms-wmv";
    public const string VideoWebm = "video/Webm";
    public const string VideoQuicktime = "video/quicktime";

    public const string ApplicationPdf = "application/pdf";
    public const string ApplicationZip = "application/zip";
    public const string ApplicationUrlsXml = "application/urls+xml";
    public const string ApplicationPhotoshop = "application/photoshop";
    public const string ApplicationShockwaveFlash = "application/x-shockwave-flash";
    public const string ApplicationMsAccess = "application/msaccess";
    public const string ApplicationAi = "application/illustrator";
    public const string ApplicationDoc = "application/msword";
    public const string ApplicationXls = "application/vnd.ms-excel";
    public const string ApplicationPpt = "application/vnd.ms-powerpoint";
    /// <summary>
    /// Office Open XML types for docx, xlsx and pptx, unlike the msword and vnd.ms-* types used for
    /// the older doc, xls and ppt.
    /// </summary>
    public const string ApplicationDocx = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
    public const string ApplicationXlsx = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
    public const string ApplicationPptx = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
    public const string ApplicationJavascript = "application/javascript";
    public const string ApplicationRdata = "application/x-RData";
    /// <summary>
    /// Generic binary type that the extension lookup returns whenever an extension is not in its
    /// table.
    /// </summary>
    public const string ApplicationOctetStream = "application/octet-stream";

    public const string TextHtml = "text/html";
    /// <summary>
    /// Returned for the txt, rmd and text extensions.
    /// </summary>
    public const string TextPlain = "text/plain";
}
