using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Api.Version2.ItemLists;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.Exceptions;

namespace Surpass.Tests;

/// <summary>
/// The server access layer against the stand-in server's data folder: the version 2 client's item
/// list search and the SDK-based primary API.
/// </summary>
[Collection(StandInServer.Name)]
public class SurpassApiTests(StandInServer server)
{
    private static string DataFile(string path) => Path.Combine(AppContext.BaseDirectory, "data", path);

    [Fact]
    public async Task Item_list_search_pages_the_matching_lists_and_an_unknown_reference_is_error_155()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var itemLists = services.GetRequiredService<ISurpassApiVersion2>().ItemLists;

        var page = await itemLists.GetAllAsync(new GetAllItemListFilter { ReferenceContains = "adaptive", Skip = 1, Top = 2, OrderByName = true }, default);
        var pool = (await itemLists.GetAsync("GEO-ADAPTIVE-POOL", default)).Response.Single();
        var unknown = await Assert.ThrowsAsync<BadRequestException>(() => itemLists.GetAsync("NO-SUCH-LIST", default));

        Assert.Equal(4, page.Count);
        Assert.Equal(["GEO-ADAPTIVE-INTRO", "GEO-ADAPTIVE-OUTRO"], page.Response.Select(x => x.Reference));
        Assert.Equal([1001L, 1002, 1003, 1007, 1008], pool.Items.Select(x => x.Id));
        Assert.Equal(155, unknown.Errors.Single().ErrorCode);
    }

    [Fact]
    public async Task Primary_api_reads_downloads_posts_and_reports_an_unknown_keycode()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var api = services.GetRequiredService<ISurpassApisFactory>().Create().Primary;

        var result = (await api.GetResultByKeycodeAsync("KEY0001", true, default)).Response.Single();
        await using var image = await api.GetMediaDataAsync(501, default);
        var posted = await api.PostMediaAsync(new MediaInputResource { Name = "scan.png", Image = [1, 2, 3] }, default);
        await using var postedData = await api.GetMediaDataAsync(posted.Id!.Value, default);
        var unknown = await Assert.ThrowsAsync<ResourceException>(() => api.GetResultByKeycodeAsync("NO-SUCH-KEY", false, default).AsTask());

        Assert.Equal("CAND-001", result.Candidate.Reference);
        Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(DataFile("media/candidate-map.png"))),
            result.Sections.Single().Items.Single(x => x.SurpassReference == "20P1105").ItemResponse.FileAttachModel.Single().Files.Single().Content);
        Assert.Equal(File.ReadAllBytes(DataFile("media/river-map.png")), ReadAll(image));
        Assert.Equal([1, 2, 3], ReadAll(postedData));
        Assert.Equal(30, unknown.Errors.Single().ErrorCode);
    }

    private static byte[] ReadAll(Stream stream)
    {
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }
}
