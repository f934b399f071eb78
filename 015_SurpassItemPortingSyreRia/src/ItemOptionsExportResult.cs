using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Pairs one option's flow label with its assistive media file, which may be null.
/// </summary>
internal record ItemOptionExportResult(Flow_LabelType Option, FileEntry? AssistiveMedia);

/// <summary>
/// Represents the result of exporting item options as an XML structure.
/// </summary>
/// <param name="Options">The XML structure containing the item options.</param>
/// <param name="Assets">A list of assisted media files associated with the item options.</param>
public record ItemOptionsExportResult(Response_LidType Options, IEnumerable<FileEntry> Assets)
{
    /// <summary>
    /// Gets the XML structure containing the item options.
    /// </summary>
    public Response_LidType Options { get; init; } = Options;

    /// <summary>
    /// Gets a list of assisted media files associated with the item options.
    /// </summary>
    public IEnumerable<FileEntry> Assets { get; init; } = Assets;
}
