/*
 * Creates an item from its input resource, returning the post response.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Import;

public interface IItemsDataContext
{
    Task<PostResponseDto> CreateItemAsync(ItemInputResource item, CancellationToken ct);
}
