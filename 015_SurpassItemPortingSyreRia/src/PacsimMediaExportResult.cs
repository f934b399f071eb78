using Surpass.ItemPorting.SyreRia.Serialization;
using Surpass.ItemPorting.Packaging;

using System.Collections.Generic;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Represents result of exporting media for PACSIM.
/// </summary>
/// <param name="ThumbnailsView">View, that contains thumbnails of exported media.</param>
/// <param name="MediaItems">Items, that represents exported media.</param>
/// <param name="Assets">Assets, that needs to be included in the package.</param>
public record PacsimMediaExportResult(ItemType ThumbnailsView, IEnumerable<ItemType> MediaItems, IEnumerable<FileEntry> Assets);
