/*
 * Holds one exported assistive media entry: the material element for the item content and the file
 * that must be packaged with it.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public record AssistiveMediaExportResult
{
    public AssistiveMediaExportResult(MaterialType material, AssistiveMediaFile file)
    {
        Material = material;
        File = file;
    }

    public MaterialType Material { get; }

    public AssistiveMediaFile File { get; }
}
