using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Api.Version2.ItemLists;
using SurpassApiSdk.Exceptions;

namespace Surpass.Tests;

/// <summary>
/// The server access layer against the stand-in server's data folder: the version 2 client's item
/// list search.
/// </summary>
[Collection(StandInServer.Name)]
public class SurpassApiTests(StandInServer server)
{
    [Fact]
    public async Task Item_list_search_pages_the_matching_lists_and_an_unknown_reference_is_error_155()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var itemLists = services.GetRequiredService<ISurpassApiVersion2>().ItemLists;

        // Of the lists whose reference contains "adaptive", ordered by name, the first is skipped
        // and the next two are returned.
        var page = await itemLists.GetAllAsync(new GetAllItemListFilter { ReferenceContains = "adaptive", Skip = 1, Top = 2, OrderByName = true }, default);
        var pool = (await itemLists.GetAsync("GEO-ADAPTIVE-POOL", default)).Response.Single();
        var unknown = await Assert.ThrowsAsync<BadRequestException>(() => itemLists.GetAsync("NO-SUCH-LIST", default));

        // Count is 4 while only two lists come back, so Count holds every match before Skip and
        // Top apply.
        Assert.Equal(4, page.Count);
        Assert.Equal(["GEO-ADAPTIVE-INTRO", "GEO-ADAPTIVE-OUTRO"], page.Response.Select(x => x.Reference));
        Assert.Equal([1001L, 1002, 1003, 1007, 1008], pool.Items.Select(x => x.Id));
        Assert.Equal(155, unknown.Errors.Single().ErrorCode);
    }
}
