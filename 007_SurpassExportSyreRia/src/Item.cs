namespace Surpass.Export.SyreRia;

/// <summary>
/// An item to export. Collections start empty, so exporters enumerate them without null checks.
/// </summary>
public record Item
{
    public long Id { get; init; }

    public string PublishId { get; init; } = string.Empty;

    public string ItemVersion { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Citations { get; init; }

    public Subject Subject { get; init; } = new();

    /// <summary>
    /// The set the item belongs to; its stems, media, source materials, enemies and tags are
    /// exported with the item.
    /// </summary>
    public ItemSet? ItemSet { get; init; }

    public IEnumerable<Media> SourceMaterials { get; init; } = [];

    public IEnumerable<StemComponent> StemComponents { get; init; } = [];

    public IEnumerable<Media> MediaItems { get; init; } = [];

    public IEnumerable<ItemTool> Tools { get; init; } = [];

    public IEnumerable<TagGroup> TagGroups { get; init; } = [];

    public IEnumerable<EnemyItem> EnemyItems { get; init; } = [];

    public bool IsPacsim { get; init; }

    public bool KeepTextStyles { get; init; } = true;

    /// <summary>
    /// Settable after the item is fetched, since the publish settings decide which items are scored.
    /// </summary>
    public virtual bool IsScored { get; set; }
}
