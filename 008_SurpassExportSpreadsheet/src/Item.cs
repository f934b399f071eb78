/*
 * Item record whose constructor fills strings and collections with empty values and creates a new
 * Subject, so consumers need no null checks on them.
 */
using SurpassApiSdk;

namespace Surpass.Export.Spreadsheet;

public record Item
{
    public Item()
    {
        Subject = new Subject();
        Name = string.Empty;
        PublishId = string.Empty;
        ItemVersion = string.Empty;
        // Text styles are kept unless an initializer sets false, and scoring starts off.
        KeepTextStyles = true;
        IsScored = false;
        SourceMaterials = Array.Empty<Media>();
        StemComponents = Array.Empty<StemComponent>();
        MediaItems = Array.Empty<Media>();
        EnemyItems = Array.Empty<EnemyItem>();
        TagGroups = Array.Empty<TagGroup>();
        Tools = Array.Empty<ItemTool>();
    }

    public long Id { get; init; }

    public string PublishId { get; init; }

    public string ItemVersion { get; init; }

    public Subject Subject { get; init; }

    public ItemSet? ItemSet { get; init; }

    public string Name { get; init; }

    public IEnumerable<Media> SourceMaterials { get; init; }

    public IEnumerable<StemComponent> StemComponents { get; init; }

    public IEnumerable<Media> MediaItems { get; init; }

    public IEnumerable<EnemyItem> EnemyItems { get; init; }

    public IEnumerable<TagGroup> TagGroups { get; init; }

    public string? Citations { get; init; }

    public bool KeepTextStyles { get; init; }

    public bool IsPacsim { get; init; }

    /// <summary>
    /// Unlike the init-only members, IsScored is virtual and settable, so ItemSet can override it
    /// and callers can change it after creation.
    /// </summary>
    public virtual bool IsScored { get; set; }

    public IEnumerable<ItemTool> Tools { get; init; }
}
