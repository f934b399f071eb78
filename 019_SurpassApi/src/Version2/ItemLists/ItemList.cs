/*
 * Plain data shapes for item lists: a filter with paging and reference-matching settings, plus
 * init-only records for an item list, its items and the small id and reference wrappers nested in
 * them.
 */
namespace Surpass.Api.Version2.ItemLists;

public class GetAllItemListFilter
{
    /// <summary>
    /// Page size defaults to 40 when a caller sets nothing, and Skip defaults to zero, so an unset
    /// filter starts at the first entry.
    /// </summary>
    public int Top { get; init; } = 40;

    public int Skip { get; init; }

    public string ReferenceContains { get; init; } = string.Empty;

    public bool OrderByName { get; init; }
}

public record Item
{
    public long Id { get; init; }
    public string Reference { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string Type { get; init; } = string.Empty;
    public SubjectReference Subject { get; init; } = new();
}

public record ItemList
{
    public int Id { get; init; }
    public SubjectId Subject { get; init; } = new();
    public Item[] Items { get; init; } = [];
}

public record ItemListReference
{
    public string Reference { get; init; } = string.Empty;
}

public record SubjectId
{
    public int Id { get; init; }
}

public record SubjectReference
{
    public string Reference { get; init; } = string.Empty;
}
