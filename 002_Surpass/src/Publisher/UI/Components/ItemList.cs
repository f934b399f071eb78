/*
 * An item list as shown in the UI: its id, reference, parent subject name and items.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.UI.Components;

public class ItemList
{
    public int Id { get; init; }
    public string Reference { get; init; } = string.Empty;
    public string ParentSubjectName { get; init; } = string.Empty;
    public IEnumerable<ItemListItem> Items { get; init; } = [];
}
