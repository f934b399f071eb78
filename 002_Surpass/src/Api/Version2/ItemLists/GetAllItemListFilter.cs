/*
 * Paging, reference-text and name-ordering options for listing item lists, which can be set only
 * during initialization.
 */
namespace Surpass.Api.Version2.ItemLists;

public class GetAllItemListFilter
{
    public int Top { get; init; } = 40;

    public string ReferenceContains { get; init; } = string.Empty;

    public int Skip { get; init; }

    public bool OrderByName { get; init; }
}
