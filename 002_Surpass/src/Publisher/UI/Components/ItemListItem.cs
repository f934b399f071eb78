/*
 * One entry of an item list: its id, item type and subject reference.
 */
using Surpass.Domain;

namespace Surpass.Publisher.UI.Components;

public record ItemListItem
{
    public long Id { get; init; }
    public ItemType Type { get; init; } = ItemType.None;
    public string SubjectReference { get; init; } = string.Empty;
}
