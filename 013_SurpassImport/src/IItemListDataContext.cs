/*
 * Creates an item list and returns the resulting post response.
 */
namespace Surpass.Import;

public interface IItemListDataContext
{
    Task<PostResponseDto> CreateItemListAsync(ItemList itemList, CancellationToken ct);
}
