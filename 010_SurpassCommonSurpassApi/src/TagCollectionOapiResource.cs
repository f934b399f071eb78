/*
 * A tag collection with its id and a group that defaults to an empty instance.
 */
namespace Surpass.Common.SurpassApi;

public record TagCollectionOapiResource
{
    public long Id { get; init; }
    /// <summary>
    /// The empty default group has id 0 until a real group is set.
    /// </summary>
    public TagCollectionGroupOapiResource CollectionGroup { get; init; } = new();
}
