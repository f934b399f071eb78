/*
 * Publishes items in the spreadsheet format and checks the zip package that results, which holds
 * an .xlsx workbook and the media files the items refer to. Each test builds
 * SpreadsheetPublishSettings, either from an item list read over the API or from one item added to
 * the server's store. PublishAsync then logs in, runs IPublishService and unpacks the zip, and
 * Rows turns a worksheet into header-keyed dictionaries for the assertions. xUnit makes a new
 * instance per test, so each test gets its own package path, and Dispose removes that file.
 */
using System.IO.Compression;
using System.Text.Json.Nodes;
using ClosedXML.Excel;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.DependencyInjection;
using Surpass.Export;
using Surpass.Publisher.Features.Login;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Tests;

/// <summary>
/// The publish wizard's Spreadsheet format: the items of an item list of the stand-in server
/// through IPublishService, with the data-inclusion and tag settings that the wizard's steps set.
/// </summary>
[Collection(StandInServer.Name)]
public class SpreadsheetPublishTests(StandInServer server) : IDisposable
{
    /// <summary>
    /// The GUID name keeps packages from different tests apart in the shared temp folder, and the
    /// publisher writes to it through PackageFilePath.
    /// </summary>
    private readonly string _packagePath = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.zip");

    /// <summary>
    /// File.Delete does not throw when the file is absent, so a test that failed before the package
    /// was written still disposes without error.
    /// </summary>
    public void Dispose() => File.Delete(_packagePath);

    [Fact]
    public async Task Publishes_a_row_per_item_with_options_answers_marks_and_the_chosen_tag_groups_and_media_beside_it()
    {
        var settings = await SettingsForItemListAsync("GEO-SHEET");
        // Customise together with GroupsNames limits the Tags sheet to these groups, and the
        // columns asserted below show "Keyword" written as "Keywords".
        settings.Tags.ExportMode = TagExportMode.Customise;
        settings.Tags.GroupsNames = ["Difficulty", "Keyword", "Review"];

        var (result, entries, workbook) = await PublishAsync(settings);

        Assert.Equal(["MCQ", "MRQ", "EitherOr", "Other Types", "Survey MCQ", "ItemSet", "Tags"], workbook.Worksheets.Select(x => x.Name));
        var mcq = Rows(workbook, "MCQ");
        Assert.Equal(["10P1001", "10P1014"], mcq.Select(x => x["ID"]));
        Assert.Equal(("<p>Nile</p>", "A", "<p>Mississippi</p>", "A", "1"),
            (mcq[0]["Response A"], mcq[0]["Response A Label"], mcq[0]["Response D"], mcq[0]["Correct Answer"], mcq[0]["Score"]));
        Assert.Equal(("Calculator", "media/502.svg", "10P1002"), (mcq[0]["tool_basicCalculator"], mcq[0]["Source Material"], mcq[0]["Enemy Items"]));
        Assert.Contains("<img src=\"media/501.png\" alt=\"River map\">", mcq[0]["Stem"]);
        // Rows reads a blank cell as an empty string, so an option that the second item lacks
        // shows up as "" rather than as a missing key.
        Assert.Equal(("", "10P1013", "Delta set"), (mcq[1]["Response C"], mcq[1]["Item Set ID"], mcq[1]["Item Set"]));
        var mrq = Rows(workbook, "MRQ").Single();
        Assert.Equal(("<p>Sahara</p>", "A|B", "2", "True", "2"), (mrq["Response C"], mrq["Correct Answer"], mrq["Score"], mrq["Partial Score"], mrq["Max Selections"]));
        Assert.Equal(("10P1003", "A"), (Rows(workbook, "EitherOr").Single()["ID"], Rows(workbook, "EitherOr").Single()["Correct Answer"]));
        var survey = Rows(workbook, "Survey MCQ").Single();
        Assert.Equal("<p>Very</p>", survey["Response A"]);
        // The survey sheet has no Correct Answer column at all, not merely an empty one.
        Assert.DoesNotContain("Correct Answer", survey.Keys);
        Assert.Equal(["Essay", "InformationPage"], Rows(workbook, "Other Types").Select(x => x["Type"]));
        Assert.Equal(("5", "media/504.html"), (Rows(workbook, "Other Types")[0]["Score"], Rows(workbook, "Other Types")[0]["Source Material"]));
        Assert.Equal(("10P1013", "media/504.html"), (Rows(workbook, "ItemSet").Single()["ID"], Rows(workbook, "ItemSet").Single()["Source Material"]));
        var tags = Rows(workbook, "Tags");
        Assert.Equal(["Item ID", "Item Name", "Subject Name", "Score", "Difficulty", "Keywords", "Review", "[Item Set] Topic"], tags[0].Keys);
        Assert.Equal(("1", "Easy", "delta", ""), (tags[0]["Score"], tags[0]["Difficulty"], tags[0]["Keywords"], tags[0]["Review"]));
        Assert.Equal(("Delta shape", "Hard", "Rivers"), (tags[5]["Item Name"], tags[5]["Difficulty"], tags[5]["[Item Set] Topic"]));
        Assert.Equal(File.ReadAllBytes(DataFile("media/river-map.png")), entries["media/501.png"]);
        Assert.Equal(File.ReadAllBytes(DataFile("media/delta-notes.html")), entries["media/504.html"]);
        Assert.Contains("media/502.svg", entries.Keys);
        // The expected 8 is the sum of the rows on the type sheets: 2 MCQ, 1 MRQ, 1 EitherOr, 1
        // Survey MCQ, 2 Other Types and 1 ItemSet.
        Assert.Equal(8, result.Report.Count(x => x.IsSuccess));
    }

    [Fact]
    public async Task The_item_name_identifier_drops_the_id_columns_and_omitted_tags_drop_the_tags_sheet()
    {
        var settings = await SettingsForItemListAsync("LAW-EXAM");
        settings.ContentSettings.ItemIdentifier = ItemIdentifierType.Name;
        // The property name is used exactly as it is declared.
        settings.ContentSettings.IsCorrectAnsweIncluded = false;
        settings.Tags.ExportMode = TagExportMode.OmitAll;

        var (_, _, workbook) = await PublishAsync(settings);

        Assert.DoesNotContain(workbook.Worksheets, x => x.Name == "Tags");
        var mcq = Rows(workbook, "MCQ").Single();
        Assert.Equal("Offer and acceptance", mcq["Name"]);
        Assert.DoesNotContain("ID", mcq.Keys);
        Assert.DoesNotContain("Item Set ID", mcq.Keys);
        Assert.DoesNotContain("Correct Answer", mcq.Keys);
    }

    [Fact]
    public async Task A_tbs_item_is_published_under_its_own_type()
    {
        // Store.Add returns the stored object, and SurpassServer.Store.Id reads the id that the
        // settings need.
        var item = server.Store.Add("items", new JsonObject
        {
            ["subjectId"] = 10, ["name"] = "Delta case study", ["type"] = "TbsItem", ["kind"] = "Question", ["mark"] = 2,
            ["stem"] = new JsonArray(new JsonObject { ["text"] = "<p>Read the case.</p>" }),
        });

        // The settings are built directly here, so the tag and content settings keep their
        // defaults.
        var (_, _, workbook) = await PublishAsync(new SpreadsheetPublishSettings { ItemIds = [SurpassServer.Store.Id(item)], PackageFilePath = _packagePath });

        Assert.Equal("Tbs", Rows(workbook, "Other Types").Single()["Type"]);
    }

    /// <summary>
    /// The wizard's settings as they start, for the items that the item list holds.
    /// </summary>
    private async Task<SpreadsheetPublishSettings> SettingsForItemListAsync(string reference)
    {
        // These services are disposed once the list has been read, and PublishAsync builds its own
        // provider and logs in again, so no state carries over between the two.
        await using var services = await ProgramServices.LoggedInAsync(server);
        var itemList = (await services.GetRequiredService<ISurpassApiVersion2>().ItemLists.GetAsync(reference, default)).Response.Single();
        return new SpreadsheetPublishSettings { ItemIds = itemList.Items.Select(x => x.Id).ToArray(), PackageFilePath = _packagePath };
    }

    private static string DataFile(string path) => Path.Combine(AppContext.BaseDirectory, "data", path);

    /// <summary>
    /// Publishes through IPublishService, resolved in a scope as the wizard's window resolves it,
    /// and reads the package: its files by path and the workbook.
    /// </summary>
    private async Task<(ExportResult, Dictionary<string, byte[]>, XLWorkbook)> PublishAsync(SpreadsheetPublishSettings settings)
    {
        // With validateScopes, the provider throws if a scoped service is resolved from the root,
        // so the service must come from the scope created below.
        await using var services = ProgramServices.Create().BuildServiceProvider(validateScopes: true);
        await services.GetRequiredService<ILoginService>().LoginAsync(server.Address.ToString(), server.UserName, server.Password);
        using var scope = services.CreateScope();

        // A Progress with no handler discards the reports it receives, and the default token never
        // cancels.
        var result = await scope.ServiceProvider.GetRequiredService<IPublishService>().PublishAsync(settings, new Progress<PublishProgress>(), default);

        using var zip = ZipFile.OpenRead(_packagePath);
        // Every entry is copied into a byte array while the archive is still open, because zip is
        // disposed when the method returns.
        var entries = zip.Entries.ToDictionary(x => x.FullName, x =>
        {
            using var content = x.Open();
            var bytes = new MemoryStream();
            content.CopyTo(bytes);
            return bytes.ToArray();
        });
        // Single throws unless exactly one entry matches the Spreadsheet_Export_*.xlsx pattern.
        var spreadsheet = entries.Single(x => x.Key.StartsWith("Spreadsheet_Export_") && x.Key.EndsWith(".xlsx")).Value;
        return (result, entries, new XLWorkbook(new MemoryStream(spreadsheet)));
    }

    /// <summary>
    /// The rows of a sheet below its header row, each by header.
    /// </summary>
    private static List<Dictionary<string, string>> Rows(XLWorkbook workbook, string sheet)
    {
        // RowsUsed skips empty rows, so the first row it returns is taken as the header row.
        var rows = workbook.Worksheet(sheet).RowsUsed().ToList();
        // Headers come from the used cells, so header i matches column i + 1 only when the header
        // row starts at column A and has no gaps.
        var headers = rows[0].CellsUsed().Select(x => x.GetString()).ToList();
        return rows.Skip(1)
            .Select(row => headers.Select((header, i) => (header, row.Cell(i + 1).GetString())).ToDictionary(x => x.header, x => x.Item2))
            .ToList();
    }
}
