/*
 * A tag value with its text, item-set flag and owning collection.
 */
namespace Surpass.Common.SurpassApi;

public record TagValueOapiResource
{
    public long Id { get; init; }
    public string Value { get; init; } = string.Empty;
    public bool IsItemSetTag { get; init; }
    /// <summary>
    /// Unlike CollectionGroup, this has no default and stays null unless it is set.
    /// </summary>
    public TagCollectionOapiResource Collection { get; init; }
}
