/*
 * Tries to export a media file as source material; the result is non-null only when it returns
 * true.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.SyreRia;

public interface ISourceMaterialExporter
{
    bool TryExport(Media media, ExportSettings settings, [NotNullWhen(true)] out SourceMaterialExportResult? result);
}
