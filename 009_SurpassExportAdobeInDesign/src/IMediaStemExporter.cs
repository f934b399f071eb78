/*
 * Exports one medium as the MediaXml subtype the caller picks, using the settings.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IMediaStemExporter
{
    MediaStemExportResult<T> Export<T>(Media media, ExportSettings settings) where T : MediaXml, new();
}
