using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Import;

/// <summary>
/// Creates items through an API client created once per context instance.
/// </summary>
public class ItemsDataContext : IItemsDataContext
{
    private readonly SurpassApis _api;

    public ItemsDataContext(ISurpassApisFactory apisFactory)
    {
        _api = apisFactory.Create();
    }

    public Task<PostResponseDto> CreateItemAsync(ItemInputResource item, CancellationToken ct)
        => PostResponses.PostAsync(() => _api.Item.PostItemAsync(item, ct));
}
