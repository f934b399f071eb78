/*
 * Exposes bundled thumbnail and watermark images as EmbeddedResource objects read from this
 * assembly's manifest under one root name.
 */
using System.Reflection;

namespace Surpass.Export.Resources;

internal static partial class EmbeddedResources
{
    private static readonly Assembly _assembly = typeof(EmbeddedResources).Assembly;

    private const string _root = "Surpass.Export.Resources.Images";

    /// <summary>
    /// Each getter builds a new EmbeddedResource per access; the name must match the manifest name
    /// exactly, or GetContent throws.
    /// </summary>
    public static EmbeddedResource AudioThumbnail => new ($"{_root}.audio_thumbnail.png", _assembly);
    public static EmbeddedResource SpreadsheetThumbnail => new ($"{_root}.spreadsheet_thumbnail.png", _assembly);
    public static EmbeddedResource PdfThumbnail => new ($"{_root}.pdf_thumbnail.png", _assembly);
    public static EmbeddedResource VideoThumbnail => new ($"{_root}.video_thumbnail.png", _assembly);
    public static EmbeddedResource VideoWatermark => new ($"{_root}.video_watermark.jpg", _assembly);
}
