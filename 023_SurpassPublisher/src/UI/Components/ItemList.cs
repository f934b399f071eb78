/*
 * Carries an item list's id, reference, parent subject name and entries; the entry ids decide
 * which items are loaded.
 */
using Surpass.ItemPorting.Core;

namespace Surpass.Publisher.UI.Components;

public class ItemList
{
    public int Id { get; init; }
    public string Reference { get; init; } = string.Empty;
    public string ParentSubjectName { get; init; } = string.Empty;
    public IEnumerable<ItemListItem> Items { get; init; } = [];
}
