/*
 * Holds one export's thumbnails view item, its media items and the files they need.
 */
using System.Collections.Generic;
using Surpass.Export.SyreRia.Serialization;
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

public record PacsimMediaExportResult(ItemType ThumbnailsView, IEnumerable<ItemType> MediaItems, IEnumerable<FileEntry> Assets);
