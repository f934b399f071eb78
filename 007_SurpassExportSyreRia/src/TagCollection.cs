/*
 * Links an Id to a group; an unset CollectionGroup gets a new group with Id zero.
 */
namespace Surpass.Export.SyreRia;

public record class TagCollection
{
    public long Id { get; init; }
    public TagCollectionGroup CollectionGroup { get; init; } = new();
}
