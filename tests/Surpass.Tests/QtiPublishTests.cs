/*
 * Publishes the server fixture's item lists into zip packages through IPublishService, then checks
 * the zip's entries, the item and assessment XML inside it and the per-item report. Each test logs
 * in through ProgramServices and resolves the publish service from a new scope. It builds its
 * settings from item ids read back through the version 2 item-lists API, then opens the written
 * zip with ZipArchive and LINQ to XML. Read, ItemIdents and Fields pull entry text, item idents
 * and metadata fields out of the package. AdaptiveSettings fills the intro, experimental, pool and
 * outro lists of an adaptive test. xUnit builds the class once per test, so each test writes into
 * its own temporary folder, and Dispose deletes that folder.
 */
using System.IO.Compression;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Domain;
using Surpass.Export;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI;

namespace Surpass.Tests;

/// <summary>
/// Publishing the stand-in server's item lists as SyreRia QTI packages through IPublishService, as
/// the publish wizard and the Publish test tab run it.
/// </summary>
[Collection(StandInServer.Name)]
public sealed class QtiPublishTests(StandInServer server) : IDisposable
{
    /// <summary>
    /// Every item, section, itemref and metadata element in the packaged XML is looked up in this
    /// namespace; a bare local name would match nothing.
    /// </summary>
    private static readonly XNamespace Qti = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2";
    /// <summary>
    /// Namespace of the extension elements and attributes the checks read: itemcontrol,
    /// itemreference, reporting_group and the metadata entry values.
    /// </summary>
    private static readonly XNamespace Vendor = "http://www.vue.com/schemas";

    /// <summary>
    /// Made when the instance is constructed, so every test gets a fresh folder and never sees
    /// another test's package or report.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("qti-publish-").FullName;

    /// <summary>
    /// Recursive, because the folder still holds the package zip and the saved report when the test
    /// ends.
    /// </summary>
    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public async Task Item_list_is_published_with_tags_reporting_groups_and_media_and_the_items_left_out_are_reported()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        // The publish and report services are taken from this scope, as the program's screens take
        // them, not from the root provider.
        using var scope = services.CreateScope();
        // ItemReferences offers every item on the list, with its Type string parsed into ItemType,
        // so unsupported items are sent too and must come back as failures. ScoredItemsIds names
        // only 1001 and 1007, which is why 1007 is written with scored "true" and 1008 with
        // "false". The single reporting group maps tag group Topic with value Rivers to ident
        // RIVERS.
        var settings = new QtiItemsPublishSettings
        {
            PackageFilePath = Path.Combine(_folder, "geo.zip"),
            ExamIdent = "GEO-1",
            ExamName = "Geography",
            HelpPageUri = new Uri("https://help.vendor.example/publisher/"),
            ItemReferences = (await ItemListAsync(services, "GEO-PUBLISH"))
                .Select(x => new ItemReference(x.Id, x.Reference, Enum.Parse<ItemType>(x.Type)))
                .ToArray(),
            ScoredItemsIds = [1001, 1007],
            ReportingGroups = new ReportingGroupSettings
            {
                ScoreScaling = new ScoreScalingSettings(200, 800),
                Groups = [new ReportingGroup { Ident = "RIVERS", Title = "Rivers", TagGroupName = "Topic", TagValueName = "Rivers" }]
            }
        };
        // Customise with only Topic listed, so an item's metadata holds Topic next to
        // reporting_groups and no other tag group, as the Fields check on 10P1007 expects.
        settings.Tags.ExportMode = TagExportMode.Customise;
        settings.Tags.GroupsNames = ["Topic"];
        // SyncProgress fills this list in call order, so its last element is the final state.
        var progress = new List<PublishProgress>();

        var result = await scope.ServiceProvider.GetRequiredService<IPublishService>()
            .PublishAsync(settings, new SyncProgress(progress), default);
        var reportFile = Path.Combine(_folder, "report.txt");
        // The report is saved through the report view service the program uses, so the lines
        // checked below are the text users get.
        await scope.ServiceProvider.GetRequiredService<IReportViewService<ItemExportReport>>().SaveReportAsync(result.Report, reportFile);

        using var zip = ZipFile.OpenRead(settings.PackageFilePath);
        // Every listed entry must be present, but the package may hold more. The entry names are
        // built from the package file name, geo here.
        Assert.Superset(
            new HashSet<string> { "geo.cpf", "geo.DriverConfig.zip", "geo_items.xml", "geo_assessment.xml", "geo_assets/501.png", "geo_assets/502.svg" },
            zip.Entries.Select(x => x.FullName).ToHashSet());
        // Length is the uncompressed size, so each media asset must really have been written, not
        // just named.
        Assert.All(zip.Entries.Where(x => x.FullName.StartsWith("geo_assets/")), x => Assert.True(x.Length > 0, x.FullName));
        var cpf = Read(zip, "geo.cpf");
        // The file holds a literal double backslash before each referenced entry; the verbatim
        // strings keep both backslashes.
        Assert.Contains(@"1=\\geo_items.xml", cpf);
        Assert.Contains(@"ResourceContainer=\\geo.DriverConfig.zip", cpf);

        // Source materials and PACSIM views are items of the document too, under their own idents.
        var items = XDocument.Parse(Read(zip, "geo_items.xml")).Descendants(Qti + "item")
            .Where(x => ((string)x.Attribute("ident")!).StartsWith("10P"))
            .ToDictionary(x => (string)x.Attribute("ident")!);
        // The items keep the list's order. Item set 1006 is replaced by its members 1007 and 1008.
        // Items the report marks as failed, such as 1004 and 1012, are absent.
        Assert.Equal(["10P1009", "10P1010", "10P1001", "10P1003", "10P1007", "10P1008", "10P1011"], items.Keys);
        // Fields maps each field label to its entry values. Item 1007's Topic value Rivers places
        // it in the RIVERS reporting group.
        Assert.Equal(new Dictionary<string, string[]> { ["Topic"] = ["Rivers"], ["reporting_groups"] = ["RIVERS"] }, Fields(items["10P1007"]));
        Assert.Equal(["Pacsim", "Rivers"], Fields(items["10P1008"])["Topic"]);
        // The scored attribute follows ScoredItemsIds: 1007 is listed there and 1008 is not.
        Assert.Equal(["true", "false"], new[] { "10P1007", "10P1008" }
            .Select(x => (string)items[x].Descendants(Vendor + "itemcontrol").Single().Attribute("scored")!));
        Assert.Contains(items["10P1007"].Descendants(Qti + "mattext"), x => x.Value.Contains("Read about the Nile"));
        // The source material is linked by reference to an ident, not copied into the item.
        Assert.Equal("SM.502", (string)items["10P1007"].Descendants(Vendor + "itemreference").Single().Attribute("ident")!);

        var assessment = XDocument.Parse(Read(zip, "geo_assessment.xml")).Descendants(Qti + "assessment").Single();
        // The assessment ident comes from ExamIdent.
        Assert.Equal("GEO-1", (string)assessment.Attribute("ident")!);
        Assert.Equal("RIVERS", (string)assessment.Element(Vendor + "reporting_group")!.Attribute("ident")!);
        // The assessment refers to exactly the exported items, in the same order as the items
        // document.
        Assert.Equal(items.Keys, assessment.Descendants(Qti + "itemref").Select(x => (string)x.Attribute("linkrefid")!));

        var report = await File.ReadAllLinesAsync(reportFile);
        // Each reported item has a status line. Its errors follow as lines indented by two spaces
        // with the message quoted.
        Assert.Contains("Item \"10P1004\" - fail", report);
        Assert.Contains("Item \"10P1012\" - fail", report);
        Assert.Contains("  Error: \"Item type is not supported.\"", report);
        Assert.Contains("Item \"10P1007\" - success", report);
        // This holds only because SyncProgress records each report before PublishAsync returns.
        Assert.True(progress.Last().IsPublishingCompleted);
    }

    [Fact]
    public async Task Adaptive_test_is_published_as_intro_adaptive_and_outro_sections()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        using var scope = services.CreateScope();
        // Each section's ids are read from the server's list of the same reference, in list order.
        var settings = AdaptiveSettings(
            intro: await ItemIdsAsync(services, "GEO-ADAPTIVE-INTRO"),
            experimental: await ItemIdsAsync(services, "GEO-ADAPTIVE-EXPERIMENTAL"),
            pool: await ItemIdsAsync(services, "GEO-ADAPTIVE-POOL"),
            outro: await ItemIdsAsync(services, "GEO-ADAPTIVE-OUTRO"));

        var result = await scope.ServiceProvider.GetRequiredService<IPublishService>()
            .PublishAsync(settings, new SyncProgress([]), default);

        using var zip = ZipFile.OpenRead(settings.PackageFilePath);
        // Only direct section children of the assessment are taken, in document order.
        var sections = XDocument.Parse(Read(zip, "adaptive_assessment.xml")).Descendants(Qti + "assessment").Single()
            .Elements(Qti + "section").ToArray();
        // The intro and outro sections carry titles. The experimental and pool items share the one
        // untitled middle section.
        Assert.Equal(["Intro", null, "Outro"], sections.Select(x => (string?)x.Attribute("title")));
        Assert.Equal([["10P1009", "10P1010"], ["10P1001", "10P1003", "10P1007", "10P1008"], ["10P1011"]],
            sections.Select(x => x.Elements(Qti + "itemref").Select(r => (string)r.Attribute("linkrefid")!).ToArray()));
        // The items document holds the same idents, in section order.
        Assert.Equal(["10P1009", "10P1010", "10P1001", "10P1003", "10P1007", "10P1008", "10P1011"], ItemIdents(zip, "adaptive_items.xml"));
        // Pool items are checked for the adaptive test's tags, intro and outro items are not.
        Assert.Contains(result.Report.Single(x => x.PublishId == "10P1007").Errors, x => x.Message.StartsWith("IRT tags"));
        // An intro item gets an empty error list, not even a warning.
        Assert.Empty(result.Report.Single(x => x.PublishId == "10P1009").Errors);
        // The experimental list's survey item has no correct answer, so it is reported and left out.
        Assert.False(result.Report.Single(x => x.PublishId == "10P1005").IsSuccess);
    }

    [Fact]
    public async Task Adaptive_test_item_in_both_the_experimental_list_and_the_pool_is_exported_once_with_a_warning()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        using var scope = services.CreateScope();
        // Item 1007 is in both the experimental list and the pool. The intro and outro are empty,
        // so their source lists are null.
        var settings = AdaptiveSettings(intro: [], experimental: [1007], pool: [1007, 1008], outro: []);

        var result = await scope.ServiceProvider.GetRequiredService<IPublishService>()
            .PublishAsync(settings, new SyncProgress([]), default);

        using var zip = ZipFile.OpenRead(settings.PackageFilePath);
        // Every report entry for 1007 succeeded, however many entries the duplication gives it.
        Assert.All(result.Report.Where(x => x.PublishId == "10P1007"), x => Assert.True(x.IsSuccess));
        Assert.Contains(result.Report.SelectMany(x => x.Errors), x => x.Level == ErrorLevel.Warning && x.Message.StartsWith("Item is in both"));
        // The duplicate is written once and in one place.
        Assert.Equal(["10P1007", "10P1008"], ItemIdents(zip, "adaptive_items.xml"));
    }

    /// <summary>
    /// The intro and outro source list names are set only when their id arrays are non-empty. The
    /// experimental and pool lists are always named. Every adaptive test writes to the same
    /// adaptive.zip name, which the per-test folder keeps apart.
    /// </summary>
    private QtiAdaptiveTestPublishSettings AdaptiveSettings(long[] intro, long[] experimental, long[] pool, long[] outro) => new()
    {
        PackageFilePath = Path.Combine(_folder, "adaptive.zip"),
        ExamIdent = "GEO-ADAPTIVE",
        ExamName = "Geography adaptive",
        HelpPageUri = new Uri("https://help.vendor.example/publisher/"),
        IntroContentSourceList = intro.Length > 0 ? "GEO-ADAPTIVE-INTRO" : null,
        IntroContentItemIds = intro,
        ExperimentalContentSourceList = "GEO-ADAPTIVE-EXPERIMENTAL",
        ExperimentalContentItemIds = experimental,
        AdaptiveContentSourceList = "GEO-ADAPTIVE-POOL",
        AdaptiveContentItemIds = pool,
        OutroContentSourceList = outro.Length > 0 ? "GEO-ADAPTIVE-OUTRO" : null,
        OutroContentItemIds = outro,
    };

    private static async Task<Api.Version2.ItemLists.Item[]> ItemListAsync(IServiceProvider services, string reference)
        => (await services.GetRequiredService<ISurpassApiVersion2>().ItemLists.GetAsync(reference, default)).Response.Single().Items;

    private static async Task<long[]> ItemIdsAsync(IServiceProvider services, string reference)
        => (await ItemListAsync(services, reference)).Select(x => x.Id).ToArray();

    private static IEnumerable<string> ItemIdents(ZipArchive zip, string entry) => XDocument.Parse(Read(zip, entry))
        .Descendants(Qti + "item").Select(x => (string)x.Attribute("ident")!).Where(x => x.StartsWith("10P"));

    /// <summary>
    /// ToDictionary throws if one item repeats a field label. Entry values keep document order, so
    /// Topic reads as Pacsim, Rivers for 1008.
    /// </summary>
    private static Dictionary<string, string[]> Fields(XElement item) => item.Descendants(Qti + "qtimetadatafield")
        .ToDictionary(
            x => x.Element(Qti + "fieldlabel")!.Value,
            x => x.Descendants(Vendor + "entry").Select(e => e.Value).ToArray());

    private static string Read(ZipArchive zip, string entry)
    {
        // GetEntry returns null for a missing entry, so a wrong name fails here. Disposing the
        // reader also closes the entry stream.
        using var reader = new StreamReader(zip.GetEntry(entry)!.Open());
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Records each report as it is made, unlike Progress&lt;T&gt;, which posts to the thread pool.
    /// </summary>
    private sealed class SyncProgress(List<PublishProgress> reports) : IProgress<PublishProgress>
    {
        /// <summary>
        /// Runs on the caller's thread, so the list is complete when PublishAsync returns.
        /// </summary>
        public void Report(PublishProgress value) => reports.Add(value);
    }
}
