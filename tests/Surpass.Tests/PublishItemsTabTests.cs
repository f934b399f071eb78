using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher;
using Surpass.Publisher.UI.Components;
using Surpass.Publisher.UI.Views._PublishItemsInternals;

namespace Surpass.Tests;

/// <summary>
/// The Publish items tab's services through the program's own registrations: the live search of
/// item lists and the loading of a list's items, as the screen shows them.
/// </summary>
[Collection(StandInServer.Name)]
public class PublishItemsTabTests(StandInServer server)
{
    [Fact]
    public async Task An_item_list_is_found_by_reference_and_its_items_load_in_list_order_with_item_sets_and_scoring()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var search = services.GetRequiredService<IItemListLiveSearchService>();

        var suggestions = await search.GetSearchSuggestionsAsync("ADAPTIVE", 2, default);
        var itemList = await search.SearchAsync("GEO-PUBLISH", default);
        var items = (await services.GetRequiredService<IPublishItemsViewService>().GetItemsAsync(itemList, default)).ToArray();

        Assert.Equal(4, suggestions.TotalCount);
        Assert.Equal(["GEO-ADAPTIVE-OUTRO", "GEO-ADAPTIVE-POOL"], suggestions.Values);
        Assert.Equal("Geography", itemList.ParentSubjectName);
        Assert.Equal([1009L, 1010, 1001, 1002, 1003, 1004, 1005, 1006, 1012, 1011], items.Select(x => x.Id));
        var itemSet = Assert.IsType<ItemSet>(items.Single(x => x.Id == 1006));
        Assert.Equal([1007L, 1008], itemSet.Items.Select(x => x.Id));
        // Pages and surveys can't be scored; the other items are scored unless a tag says not.
        Assert.Equal([false, false, true, true, true, true, false],
            items.Where(x => x is not ItemSet).Take(7).Select(x => x.CanBeScored));
        Assert.True(items.Single(x => x.Id == 1001).IsScoredByDefault);
        Assert.False(items.Single(x => x.Id == 1005).IsScoredByDefault);
        Assert.Equal("Multiple Choice", items.Single(x => x.Id == 1001).TypeName);
    }

    [Fact]
    public async Task An_unknown_item_list_is_not_found()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);

        var error = await Assert.ThrowsAsync<AppException>(() =>
            services.GetRequiredService<IItemListLiveSearchService>().SearchAsync("NO-SUCH-LIST", default));

        Assert.Equal(AppErrorCode.NotFound, error.ErrorCode);
    }
}
