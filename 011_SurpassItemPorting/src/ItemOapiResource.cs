namespace Surpass.Common.SurpassApi;

using SurpassApiSdk.DataContracts.Item;

/// <summary>
/// Wraps the item operation API representation of an item.
/// </summary>
public record ItemOapiResource
{
    /// <summary>
    /// The ID of the item in Surpass.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// The unique reference of the item in Surpass.
    /// </summary>
    public string Reference { get; init; } = string.Empty;

    /// <summary>
    /// The name of the item.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// The type of item.
    /// </summary>
    public ItemTypeKey Type { get; init; } = (ItemTypeKey)(-1);

    /// <summary>
    /// The subject tag collection that the item inherits.
    /// </summary>
    public SubjectOapiResource Subject { get; init; } = new();

    /// <summary>
    /// A collection of source material resources.
    /// </summary>
    public IEnumerable<MediaOapiResource> SourceMaterials { get; init; } = Enumerable.Empty<MediaOapiResource>();

    /// <summary>
    /// A collection of media item resources.
    /// </summary>
    public IEnumerable<MediaOapiResource> MediaItems { get; init; } = Enumerable.Empty<MediaOapiResource>();

    /// <summary>
    /// A collection of stem component resources.
    /// </summary>
    public IEnumerable<StemComponentOapiResource> StemComponents { get; init; } = Enumerable.Empty<StemComponentOapiResource>();

    /// <summary>
    /// A collection of enemy item resources.
    /// </summary>
    public IEnumerable<EnemyItemOapiResource> EnemyItems { get; init; } = Enumerable.Empty<EnemyItemOapiResource>();

    /// <summary>
    /// An array of tag group resources that the item is tagged with.
    /// </summary>
    public IEnumerable<ItemTagGroupOapiResource> TagGroups { get; init; } = Array.Empty<ItemTagGroupOapiResource>();

    /// <summary>
    /// The shared question text of the item.
    /// </summary>
    public StemComponentOapiResource SharedQuestionText { get; init; }
}
