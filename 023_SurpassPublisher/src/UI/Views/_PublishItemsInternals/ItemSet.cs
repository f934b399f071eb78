/*
 * An item that also holds its already mapped child items.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record ItemSet : Item
{
    public IEnumerable<Item> Items { get; init; } = Enumerable.Empty<Item>();
}
