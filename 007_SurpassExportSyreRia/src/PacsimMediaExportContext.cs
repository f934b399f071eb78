/*
 * Record pairing source media and settings with its own target structure.
 */
namespace Surpass.Export.SyreRia;

public record PacsimMediaExportContext( Media Source, ExportSettings Settings )
{
    /// <summary>
    /// A with-copy shares this same object.
    /// </summary>
    public PacsimMediaExportStructure Target { get; } = new();
}
