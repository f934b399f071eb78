/*
 * Holds one media's export output. The two files stay null until a successful export sets them,
 * while the button and the item start as empty instances.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class PacsimMediaExportStructure
{
    public ThumbnailFile? ThumbnailFile { get; set; }
    public MediaFile? MediaFile { get; set; }

    public SyreriaMatbuttonType ThumbnailButton { get; set; } = new();
    public ItemType MediaItem { get; set; } = new();
}
