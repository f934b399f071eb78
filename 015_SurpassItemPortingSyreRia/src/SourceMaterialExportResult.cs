using Surpass.ItemPorting.SyreRia.Serialization;

using System.Collections.Generic;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Represents result of source material export.
/// </summary>
public record SourceMaterialExportResult
{
    /// <summary>
    /// Files holds the media file followed by its type icon; Button opens Item through its ident.
    /// </summary>
    public SourceMaterialExportResult(ItemType item, FlowType button, IEnumerable<FileEntry> files)
    {
        Item = item;
        Button = button;
        Files = files;
    }

    /// <summary>
    /// Item that contains exported source material.
    /// </summary>
    public ItemType Item { get; }

    /// <summary>
    /// Button, that can open source material item.
    /// </summary>
    public FlowType Button { get; }

    /// <summary>
    /// Files that needs to be included in the package.
    /// </summary>
    public IEnumerable<FileEntry> Files { get; }
}
