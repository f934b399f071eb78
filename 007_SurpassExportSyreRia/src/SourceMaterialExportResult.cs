/*
 * Holds the output of a source material export: the item that shows the media, the button flow
 * pointing at it and the files to package.
 */
using System.Collections.Generic;
using Surpass.Export.SyreRia.Serialization;
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

public record SourceMaterialExportResult
{
    public SourceMaterialExportResult(ItemType item, FlowType button, IEnumerable<FileEntry> files)
    {
        Item = item;
        Button = button;
        Files = files;
    }

    public ItemType Item { get; }

    public FlowType Button { get; }

    public IEnumerable<FileEntry> Files { get; }
}
