/*
 * Runs spreadsheet imports against the server fixture through ISpreadsheetImportService, then
 * reads the server's store directly to see what was created. Each test fills the downloaded
 * template with ClosedXML, adding header columns and rows by header name, and saves it alone or
 * zipped with media files. It then calls ValidatePackageAsync before ImportPackageAsync; the
 * import takes no path, so it works on the package last validated by the same service. Counts
 * records the sizes of the items, folders, media and item-list collections before and after, so
 * the failing cases can show nothing was created. The successful import's report is also saved as
 * csv and read back.
 */
using System.IO.Compression;
using System.Text.Json.Nodes;
using ClosedXML.Excel;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Import;
using Surpass.Publisher;
using Surpass.Publisher.Features.Login;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI;
using Surpass.Publisher.UI.Views._ImportItemsInternals;
using Surpass.Publisher.UI.Views._ImportReportInternals;

namespace Surpass.Tests;

/// <summary>
/// The import job through the program's own registrations: the downloaded template filled in,
/// validated and imported into the stand-in server, what the server then holds, and the csv report.
/// </summary>
[Collection(StandInServer.Name)]
public sealed class SpreadsheetImportTests(StandInServer server) : IDisposable
{
    /// <summary>
    /// Subject id 10 matches the server's GEO subject as the import tab lists it.
    /// AddImportedItemsToList makes the import create the item list found later by the package
    /// name.
    /// </summary>
    private static readonly ImportSettings Geography = new()
    {
        AddImportedItemsToList = true,
        Subject = new() { Id = 10, Reference = "GEO", Name = "Geography" },
    };

    /// <summary>
    /// Written into the zip as media files and compared byte for byte with what the store keeps.
    /// </summary>
    private static readonly byte[] DeltaPng = [0x89, 0x50, 0x4E, 0x47, 1, 2, 3];
    private static readonly byte[] NotesPdf = "%PDF-1.4 notes"u8.ToArray();

    /// <summary>
    /// A fresh folder per test, holding the template, workbooks, zips and the csv report.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public async Task The_import_tab_lists_the_servers_subjects_by_name()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);

        var subjects = await services.GetRequiredService<IImportItemsViewService>().GetSubjectsAsync(default);

        // Each subject is formatted as id, reference and name, in the order the service returns
        // them.
        Assert.Equal(["10 GEO Geography", "20 LAW Law", "30 MATH Mathematics"], subjects.Select(x => $"{x.Id} {x.Reference} {x.Name}"));
    }

    [Fact]
    public async Task A_zip_is_imported_into_folders_media_items_with_tags_and_an_item_list_and_reported_as_csv()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var import = services.GetRequiredService<ISpreadsheetImportService>();
        // The Guid makes the package name unique on the shared server, since the root folder and
        // item list are found later by this name.
        var name = $"geography-{Guid.NewGuid():N}.zip";
        var zip = Path.Combine(_folder, name);
        // Tags_ columns name tag groups and tool_ columns name tools; they are appended after the
        // template's own headers.
        using (var workbook = await FromTemplateAsync(import, "Tags_Difficulty", "Tags_Topic", "tool_basicCalculator", "tool_notepad"))
        {
            // The Folder path Physical/Rivers nests Rivers inside Physical. Topic gets two values
            // separated by '|', and the calculator cell gives the tool's label.
            AddRow(workbook, new()
            {
                ["Item Name"] = "River deltas", ["Folder"] = "Physical/Rivers", ["Question Text 1"] = "Where does a river meet the sea?",
                ["Answer Option A"] = "Source", ["Answer Option A Label"] = "i", ["Answer Option A Rationale"] = "Where it starts.",
                ["Answer Option B"] = "Delta", ["Answer Option B Label"] = "ii", ["Answer Option B Rationale"] = "Where it ends.",
                ["Answer Option C"] = "Meander", ["Answer Option C Label"] = "iii", ["Answer Option C Rationale"] = "A bend.",
                ["Answer Option D"] = "Gorge", ["Answer Option D Label"] = "iv", ["Answer Option D Rationale"] = "A valley.",
                ["Correct Answer Option"] = "B", ["Randomise Options"] = "Yes", ["Show Rationale"] = "Yes", ["Total Mark"] = "2",
                ["Item Purpose"] = "Formative", ["Media"] = "delta.png", ["Source Materials"] = "notes.pdf",
                ["Tags_Difficulty"] = "Easy", ["Tags_Topic"] = "Rivers|Deltas", ["tool_basicCalculator"] = "Desk calculator",
            });
            // This row reuses delta.png, goes to the Physical folder alone and takes the notepad
            // tool.
            AddRow(workbook, new()
            {
                ["Item Name"] = "Mountain height", ["Folder"] = "Physical", ["Question Text 1"] = "Which is the highest?",
                ["Answer Option A"] = "Everest", ["Answer Option B"] = "K2", ["Answer Option C"] = "Kilimanjaro", ["Answer Option D"] = "Mont Blanc",
                ["Correct Answer Option"] = "A", ["Total Mark"] = "1", ["Media"] = "delta.png", ["Tags_Difficulty"] = "Hard",
                ["tool_notepad"] = "Notes",
            });
            // No Folder, and a media file that is never put in the zip.
            AddRow(workbook, new()
            {
                ["Item Name"] = "Capital city", ["Question Text 1"] = "Which city is a capital?",
                ["Answer Option A"] = "Paris", ["Answer Option B"] = "Lyon", ["Answer Option C"] = "Nice",
                ["Correct Answer Option"] = "A", ["Total Mark"] = "1", ["Media"] = "missing.png",
            });
            // The workbook is saved to memory so that it can become a zip entry next to the media.
            using var sheet = new MemoryStream();
            workbook.SaveAs(sheet);
            using var archive = ZipFile.Open(zip, ZipArchiveMode.Create);
            // Only these three entries are written; missing.png is left out on purpose.
            foreach (var (entry, data) in new[] { ("items.xlsx", sheet.ToArray()), ("delta.png", DeltaPng), ("notes.pdf", NotesPdf) })
            {
                // Each entry stream is closed before the next entry is created, since a zip in
                // Create mode allows one open entry at a time.
                using var stream = archive.CreateEntry(entry).Open();
                stream.Write(data);
            }
        }

        var progress = new ProgressLog();
        var validation = await import.ValidatePackageAsync(zip, Geography, default);
        var result = await import.ImportPackageAsync(progress, default);

        Assert.True(validation.IsParsedSuccessfully);
        // All three rows are importable even though one names missing media; only the media entry
        // is marked not importable.
        Assert.Equal([true, true, true], validation.Items.Select(x => x.IsImportable));
        // Media order is not fixed by the service, so the names are sorted before comparing.
        Assert.Equal(["delta.png: True", "missing.png: False", "notes.pdf: True"], validation.Media.Select(x => $"{x.Name}: {x.IsImportable}").Order());
        Assert.Equal(["Difficulty", "Topic"], validation.TagGroups.Where(x => x.IsImportable).Select(x => x.Name));
        // The last progress report shows every stage Done, both percentages at 100 and
        // ImportFailed false.
        Assert.Equal(
            "Done Done 100 Done 100 Done False",
            progress.Last() is var p ? $"{p.CreatingFolders} {p.ImportingMedia} {p.ImportingMediaPercent} {p.ImportingItems} {p.ImportingItemsPercent} {p.CreatingItemList} {p.ImportFailed}" : null);
        Assert.All(result.Report, x => Assert.True(x.IsSuccess));

        var store = server.Store;
        // Report rows follow the sheet's row order and carry the server ids used to find each
        // stored item.
        var items = result.Report.Select(x => store.Find("items", x.Id!.Value)!).ToArray();
        var rivers = store.Find("folders", (long)items[0]["folderId"]!)!;
        var physical = store.Find("folders", (long)items[1]["folderId"]!)!;
        var main = store.Find("folders", (long)items[2]["folderId"]!)!;
        Assert.Equal(["Rivers", "Physical"], new[] { rivers, physical }.Select(x => (string?)x["name"]));
        // Rivers sits under Physical and Physical under the root folder, whose parentId is null.
        // Row two reuses the Physical folder rather than creating a second one, and row three,
        // with no Folder, lands in the root.
        Assert.Equal([IdOf(physical), IdOf(main), null], new[] { rivers, physical, main }.Select(x => (long?)x["parentId"]));
        // The root folder's name starts with the package file name and a space.
        Assert.StartsWith(name + " ", (string?)main["name"]);

        var delta = store.Find("media", (long)items[0]["mediaItems"]![0]!)!;
        var notes = store.Find("media", (long)items[0]["sourceMaterials"]![0]!)!;
        Assert.Equal(("delta.png", "notes.pdf"), ((string?)delta["fileName"], (string?)notes["fileName"]));
        Assert.Equal(DeltaPng, store.ReadMedia(delta));
        Assert.Equal(NotesPdf, store.ReadMedia(notes));
        // Row two links to the same media id as row one, so the shared file is stored once.
        Assert.Equal([IdOf(delta)], Ids(items[1]["mediaItems"]));
        // The missing file leaves row three with an empty media list, not a failure.
        Assert.Empty(Ids(items[2]["mediaItems"]));

        Assert.Equal("Where does a river meet the sea?", (string?)items[0]["stem"]![0]!["text"]);
        // Each option keeps its label, text, correctness and rationale, with only B correct as
        // Correct Answer Option says.
        Assert.Equal(
            ["i Source false Where it starts.", "ii Delta true Where it ends.", "iii Meander false A bend.", "iv Gorge false A valley."],
            items[0]["options"]!.AsArray().Select(x => $"{x!["label"]} {x["text"]} {x["correct"]} {x["rationale"]}"));
        // Total Mark 2 gives mark 2, and Randomise Options Yes sets randomise. Labels are added
        // because the option labels were filled.
        Assert.Equal(("Formative", 2L, true, true), ((string?)items[0]["purpose"], (long)items[0]["mark"]!, (bool)items[0]["question"]!["randomise"]!, (bool)items[0]["question"]!["addLabelsToOptions"]!));
        Assert.Equal(["Everest true", "K2 false", "Kilimanjaro false", "Mont Blanc false"], items[1]["options"]!.AsArray().Select(x => $"{x!["text"]} {x["correct"]}"));
        // Row two gives no labels, so addLabelsToOptions is false.
        Assert.False((bool)items[1]["question"]!["addLabelsToOptions"]!);
        // The calculator's label comes from the cell, and the tool is stored with mode Basic.
        Assert.Equal(
            """[{"name":"Calculator","settings":{"settingsType":"Calculator","label":"Desk calculator","mode":"Basic"}}]""",
            items[0]["tools"]!.ToJsonString());
        Assert.Equal("""[{"name":"Notepad","settings":{"settingsType":"Notepad","label":"Notes"}}]""", items[1]["tools"]!.ToJsonString());

        // Tags joins a tag's values with '|', so Rivers|Deltas here means the two values Rivers
        // and Deltas.
        Assert.Equal(["Difficulty: Easy", "Topic: Rivers|Deltas"], Tags(items[0]));
        Assert.Equal(["Difficulty: Hard"], Tags(items[1]));
        // A row with no tag cells gets no tags at all.
        Assert.Empty(Tags(items[2]));

        var itemList = store.All("itemLists").Single(x => ((string)x["reference"]!).StartsWith(name + " "));
        // The list holds every imported item, in report order.
        Assert.Equal(result.Report.Select(x => x.Id!.Value), Ids(itemList["items"]));

        // The report's rows as the import report view makes them, saved as the report window saves them.
        var csv = Path.Combine(_folder, "import-summary.csv");
        // Each row is built as the report view builds it: the status depends on whether the item
        // has any errors, and each error becomes a note.
        await services.GetRequiredService<IReportViewService<ItemImportReport>>().SaveReportAsync(
            result.Report.Select(x => new ItemImportReport(
                x.Name, x.Id.ToString()!, x.Errors.Any() ? "Created with issues" : "Created",
                x.Errors.Select(e => new ReportNote(MapErrorLevel.From(e.Level), e.Message)))),
            csv);
        var ids = result.Report.Select(x => x.Id).ToArray();
        // A row with no notes ends in a bare comma. Only the missing media gives row three a note
        // and the status Created with issues. The file splits on the platform newline with no
        // trailing line.
        Assert.Equal(
            [
                "sep=,", "Item Name,Surpass ID,Import Status,Notes", $"River deltas,{ids[0]},Created,", $"Mountain height,{ids[1]},Created,",
                $"Capital city,{ids[2]},Created with issues,One or more media items could not be added to the item",
            ],
            File.ReadAllText(csv).Split(Environment.NewLine));
    }

    /// <summary>
    /// Each case must yield exactly one message, gathered from column headers, rows and tag groups
    /// in that order.
    /// </summary>
    [Theory]
    [InlineData("missing required column", "columns Error: Unrecognised or missing column headers")]
    [InlineData("empty sheet", "columns Error: Unrecognised or missing column headers")]
    [InlineData("bad correct answer", "row 2 Error: One or more fields have incorrect value type")]
    [InlineData("unknown tag group", "tag group Colour Warning: Tag Group doesn't exist: 'Colour'")]
    public async Task A_faulty_sheet_comes_back_as_its_validation_error_with_nothing_imported(string fault, string expected)
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var import = services.GetRequiredService<ISpreadsheetImportService>();
        var xlsx = Path.Combine(_folder, "faulty.xlsx");
        // The Tags_Colour column is added in every case, but only the unknown tag group case fills
        // it.
        using (var workbook = await FromTemplateAsync(import, "Tags_Colour"))
        {
            AddRow(workbook, new()
            {
                ["Item Name"] = "Longest river", ["Question Text 1"] = "Which is longest?", ["Answer Option A"] = "Nile",
                ["Answer Option B"] = "Thames", ["Answer Option C"] = "Seine", ["Correct Answer Option"] = fault == "bad correct answer" ? "A, C" : "A",
                ["Total Mark"] = "1", ["Tags_Colour"] = fault == "unknown tag group" ? "Blue" : null,
            });
            if (fault == "missing required column")
            {
                // Headers gives 0-based indexes while ClosedXML columns start at 1, hence the +1.
                workbook.Worksheet("MCQ").Column(Headers(workbook).IndexOf("Total Mark") + 1).Delete();
            }
            else if (fault == "empty sheet")
            {
                // Clearing the sheet removes the header row too, which gives the same column error
                // as a missing column.
                workbook.Worksheet("MCQ").Clear();
            }

            workbook.SaveAs(xlsx);
        }

        var before = Counts();
        var validation = await import.ValidatePackageAsync(xlsx, Geography, default);

        Assert.Equal(
            [expected],
            validation.ColumnHeaders.Select(x => $"columns {x.Level}: {x.Message}")
                .Concat(validation.Items.SelectMany(i => i.ValidationErrorMessages.Select(x => $"row {i.RowIndex} {x.Level}: {x.Message}")))
                .Concat(validation.TagGroups.SelectMany(t => t.ValidationErrorMessages.Select(x => $"tag group {t.Name} {x.Level}: {x.Message}"))));
        // Validation alone creates nothing in any of the four collections.
        Assert.Equal(before, Counts());
    }

    [Fact]
    public async Task A_user_who_may_not_write_is_refused_the_import_before_anything_is_created()
    {
        // The provider is built directly, not through LoggedInAsync, so that a user who may only
        // read can log in.
        await using var services = ProgramServices.Create().BuildServiceProvider(validateScopes: true);
        await services.GetRequiredService<ILoginService>().LoginAsync(server.Address.ToString(), "viewer", "View-2024");
        var import = services.GetRequiredService<ISpreadsheetImportService>();
        var xlsx = Path.Combine(_folder, "viewer.xlsx");
        using (var workbook = await FromTemplateAsync(import))
        {
            AddRow(workbook, new()
            {
                ["Item Name"] = "Longest river", ["Question Text 1"] = "Which is longest?", ["Answer Option A"] = "Nile",
                ["Answer Option B"] = "Thames", ["Answer Option C"] = "Seine", ["Correct Answer Option"] = "A", ["Total Mark"] = "1",
            });
            workbook.SaveAs(xlsx);
        }

        var before = Counts();
        // Validation passes; the refusal comes only at import, before anything is written.
        await import.ValidatePackageAsync(xlsx, Geography, default);
        var error = await Assert.ThrowsAsync<AppException>(() => import.ImportPackageAsync(new ProgressLog(), default));

        Assert.Equal(AppErrorCode.Unauthorized, error.ErrorCode);
        Assert.Equal("You do not have the relevant permissions to import items into this subject", error.Message);
        Assert.Equal(before, Counts());
    }

    [Fact]
    public async Task A_zip_without_a_spreadsheet_and_a_file_in_use_are_refused_with_their_own_messages()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        var import = services.GetRequiredService<ISpreadsheetImportService>();
        var zip = Path.Combine(_folder, "media-only.zip");
        using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            // One empty entry, so the archive has media but no spreadsheet.
            archive.CreateEntry("delta.png");
        }

        var noXlsx = await Assert.ThrowsAsync<AppException>(() => import.ValidatePackageAsync(zip, Geography, default));
        AppException inUse;
        // FileShare.None keeps the file locked until the block ends, so the service cannot open
        // it.
        using (File.Open(zip, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            inUse = await Assert.ThrowsAsync<AppException>(() => import.ValidatePackageAsync(zip, Geography, default));
        }

        Assert.Equal("No .XLSX file found in the ZIP archive.", noXlsx.Message);
        // Only the start of the message is fixed; the rest is not checked.
        Assert.StartsWith("There is an issue importing the file.", inUse.Message);
    }

    /// <summary>
    /// The downloaded template, with more columns after its header row.
    /// </summary>
    private async Task<XLWorkbook> FromTemplateAsync(ISpreadsheetImportService import, params string[] columns)
    {
        // Every call downloads to the same path, replacing the earlier template.
        var template = Path.Combine(_folder, "template.xlsx");
        await import.DownloadTemplate(template, default);
        var workbook = new XLWorkbook(template);
        var sheet = workbook.Worksheet("MCQ");
        // New headers start in the column after the last used header cell.
        var last = sheet.Row(1).LastCellUsed().Address.ColumnNumber;
        for (int i = 0; i < columns.Length; i++)
        {
            sheet.Cell(1, last + 1 + i).Value = columns[i];
        }

        return workbook;
    }

    private static List<string> Headers(XLWorkbook workbook)
        => workbook.Worksheet("MCQ").Row(1).CellsUsed().Select(x => x.GetString()).ToList();

    private static void AddRow(XLWorkbook workbook, Dictionary<string, string?> values)
    {
        var sheet = workbook.Worksheet("MCQ");
        var headers = Headers(workbook);
        // Values go to the row below the last used one, so rows are appended in call order under
        // the header.
        var row = sheet.LastRowUsed()!.RowNumber() + 1;
        // Only non-null values are written, so a column can be left empty by passing null.
        foreach (var (header, value) in values.Where(x => x.Value is not null))
        {
            sheet.Cell(row, headers.IndexOf(header) + 1).Value = value;
        }
    }

    /// <summary>
    /// Tuple equality compares all four counts at once.
    /// </summary>
    private (int, int, int, int) Counts()
        => (server.Store.All("items").Count(), server.Store.All("folders").Count(), server.Store.All("media").Count(), server.Store.All("itemLists").Count());

    private static long IdOf(JsonObject entry) => SurpassServer.Store.Id(entry);

    private static IEnumerable<long> Ids(JsonNode? array) => array!.AsArray().Select(x => (long)x!);

    /// <summary>
    /// Each tag is shown as its group's name, looked up in the store, followed by its values joined
    /// with '|'. An item without a tags array gives an empty sequence.
    /// </summary>
    private IEnumerable<string> Tags(JsonObject item)
        => (item["tags"]?.AsArray() ?? []).Select(x => $"{server.Store.Find("tagGroups", (long)x!["groupId"]!)!["name"]}: {string.Join("|", x["values"]!.AsArray())}");

    private sealed class ProgressLog : List<ImportProgress>, IProgress<ImportProgress>
    {
        /// <summary>
        /// Adds on the caller's thread, so the last element is the final progress when
        /// ImportPackageAsync returns.
        /// </summary>
        public void Report(ImportProgress value) => Add(value);
    }
}
