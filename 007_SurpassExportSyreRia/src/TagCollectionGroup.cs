/*
 * Record holding only a numeric Id, compared by value like the other records.
 */
namespace Surpass.Export.SyreRia;

public record class TagCollectionGroup
{
    public long Id { get; init; }
}
