using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Places a media file among the package's assets and builds the material that refers to it.
/// </summary>
public interface IMediaExporter
{
    bool TryExport(Media media, ExportSettings exportSettings, [NotNullWhen(true)] out MediaExportResult? result);

    bool TryExport(AssistiveMedia media, long itemId, ExportSettings exportSettings, [NotNullWhen(true)] out AssistiveMediaExportResult? result);
}
