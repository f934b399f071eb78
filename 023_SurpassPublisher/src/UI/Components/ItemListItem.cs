/*
 * Item list entry: id, type (defaulting to ItemType.None) and subject reference (defaulting to
 * empty).
 */
using Surpass.Domain;

namespace Surpass.Publisher.UI.Components;

public record ItemListItem
{
    public long Id { get; init; }

    public ItemType Type { get; init; } = ItemType.None;

    public string SubjectReference { get; init; } = string.Empty;
}
