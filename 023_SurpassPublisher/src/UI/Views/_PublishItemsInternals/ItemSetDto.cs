/*
 * Raw item set data that carries its raw child items for mapping.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record ItemSetDto : ItemDto
{
    public IEnumerable<ItemDto> Items { get; init; } = [];
}
