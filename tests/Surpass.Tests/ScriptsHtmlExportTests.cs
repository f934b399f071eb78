/*
 * Exports candidates' exam scripts to a zip of HTML pages through IScriptsHtmlExport, chosen
 * either by keycodes or by test form and submission dates, then checks every entry written.
 * ExportAsync logs in, runs the export in a scope and reads every zip entry back as Latin-1 text
 * keyed by its path, so pages, csv files and binary attachments all compare as strings. Settings
 * fixes most positions of ExportExamsSettings and varies only the candidate style, the codes file,
 * the package name and grouping. Each test has its own temporary folder, which Dispose removes.
 */
using System.IO.Compression;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using Surpass.Publisher.UI.Views._ExportExamsInternals;

namespace Surpass.Tests;

/// <summary>
/// The Export exams tab's job through IScriptsHtmlExport, against the stand-in server's results
/// (KEY0001: multiple choice, multiple response, either/or, essay and a file attachment),
/// resolved in a scope as the program's screens are.
/// </summary>
[Collection(StandInServer.Name)]
public class ScriptsHtmlExportTests(StandInServer server) : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>
    /// The four booleans stay at true, true, false, false. With grouping true all exams go on one
    /// index.html; with false there is a page per exam, as the first test shows.
    /// </summary>
    private ExportExamsSettings Settings(string package, CandidateDetailsStyle style = CandidateDetailsStyle.Identifiable, string codes = "", bool grouping = true)
        => new(style, codes, true, true, false, false, Path.Combine(_folder, package), grouping);

    private async Task<Dictionary<string, string>> ExportAsync(Func<IScriptsHtmlExport, Task> export, string package)
    {
        // The provider is disposed only after the zip has been read below.
        await using var services = await ProgramServices.LoggedInAsync(server);
        using var scope = services.CreateScope();
        await export(scope.ServiceProvider.GetRequiredService<IScriptsHtmlExport>());
        using var zip = ZipFile.OpenRead(Path.Combine(_folder, package));
        // Latin-1 maps each byte to one char, so attachment bytes survive and compare equal to the
        // source file read the same way.
        return zip.Entries.ToDictionary(x => x.FullName, x => new StreamReader(x.Open(), Encoding.Latin1).ReadToEnd());
    }

    /// <summary>
    /// Lines splits on LF and trims CR, so CRLF and LF files give the same lines.
    /// </summary>
    private static string[] Lines(string csv) => csv.Split('\n').Select(x => x.TrimEnd('\r')).ToArray();

    [Fact]
    public async Task Exports_keycodes_to_one_page_identifiable_and_to_a_page_per_exam_anonymised()
    {
        // The progress reports are posted and never read; this object only satisfies the
        // parameter.
        var progress = new Progress<ExportProgress>();
        string attachment = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "media", "candidate-map.png"), Encoding.Latin1);

        var zip = await ExportAsync(x => x.ExportExamsAsync(["KEY0001", "KEY0002"], Settings("one.zip"), progress, default), "one.zip");

        // Ordinal order makes the expected key order fixed. The attachment sits in a folder named
        // after its keycode and is linked from the page by that path.
        Assert.Equal(["Exam_session_summary.csv", "files/KEY0001/KEY0001_1_5_case-map.png", "index.html"], zip.Keys.Order(StringComparer.Ordinal));
        string page = zip["index.html"];
        Assert.All(["Ada Lovelace", "CAND-001", "KEY0001", "Alan Turing", "Which of these forms a contract?", "Duty of care",
            "Minors' contracts | 20P1103 | Either/Or", "Consideration is the price paid for a promise.", "Score: 7/10",
            "href=\"files/KEY0001/KEY0001_1_5_case-map.png\""], x => Assert.Contains(x, page));
        Assert.Equal(attachment, zip["files/KEY0001/KEY0001_1_5_case-map.png"]);
        Assert.Equal(["sep=,", "Keycode,First Name,Last Name,Candidate Ref", "KEY0001,Ada,Lovelace,CAND-001", "KEY0002,Alan,Turing,CAND-002"],
            Lines(zip["Exam_session_summary.csv"]));

        string codes = Path.Combine(_folder, "codes.csv");
        File.WriteAllText(codes, "sep=,\r\nCandidateRef,AnonymisationCode\r\nCAND-001,Anon/1\r\nCAND-002,Anon-2");
        // The codes file written above maps each candidate ref to its anonymisation code, as the
        // template's header requires.
        zip = await ExportAsync(x => x.ExportExamsAsync(["KEY0001", "KEY0002"], Settings("each.zip", CandidateDetailsStyle.FullyAnonymous, codes, false), progress, default), "each.zip");

        // Anon/1 becomes Anon_1 in file and folder names, while Anon-2 stays as it is. In ordinal
        // order '-' sorts before '_', so Anon-2.html comes first.
        Assert.Equal(["Anon-2.html", "Anon_1.html", "Anonymisation_codes.csv", "Exam_session_summary.csv", "files/Anon_1/Anon_1_1_5_case-map.png"], zip.Keys.Order(StringComparer.Ordinal));
        // The page text keeps the code as given, slash included.
        Assert.Contains("Anon/1", zip["Anon_1.html"]);
        Assert.All(["Ada", "CAND-001", "KEY0001", "Alan"], x => Assert.DoesNotContain(x, zip["Anon_1.html"]));
        Assert.Contains("href=\"files/Anon_1/Anon_1_1_5_case-map.png\"", zip["Anon_1.html"]);
        Assert.Equal(attachment, zip["files/Anon_1/Anon_1_1_5_case-map.png"]);
        // The codes file is copied into the package line for line.
        Assert.Equal(["sep=,", "CandidateRef,AnonymisationCode", "CAND-001,Anon/1", "CAND-002,Anon-2"], Lines(zip["Anonymisation_codes.csv"]));
    }

    [Fact]
    public async Task Exports_the_exams_of_a_test_form_chosen_by_centre_subject_and_test_submitted_between_two_dates()
    {
        // The block disposes this provider before ExportAsync logs in with its own.
        await using (var services = await ProgramServices.LoggedInAsync(server))
        {
            var session = services.GetRequiredService<IExportExamsViewService>();
            Assert.Equal(["CENTRE-01", "CENTRE-02"], (await session.GetCentresAsync(default)).Select(x => x.Reference));
            // The lookups go centre, subject, test and form, each taking an id from the level
            // above: 300, then 20, then 400.
            Assert.Equal([10, 20], (await session.GetSubjectsAsync(300, default)).Select(x => x.Id));
            Assert.Equal([400], (await session.GetTestsAsync(20, default)).Select(x => x.Id));
            Assert.Equal([410, 411], (await session.GetTestFormsAsync(400, default)).Select(x => x.Id));
        }

        // The same date at both ends with form 410 selects only KEY0001. PartiallyAnonymous keeps
        // the keycode on the page but drops the candidate's name.
        var zip = await ExportAsync(x => x.ExportExamsAsync(new DateOnly(2024, 5, 10), new DateOnly(2024, 5, 10), 410,
            Settings("session.zip", CandidateDetailsStyle.PartiallyAnonymous), new Progress<ExportProgress>(), default), "session.zip");

        Assert.Equal(["sep=,", "Keycode,First Name,Last Name,Candidate Ref", "KEY0001,Ada,Lovelace,CAND-001"], Lines(zip["Exam_session_summary.csv"]));
        Assert.Contains("KEY0001", zip["index.html"]);
        Assert.DoesNotContain("Ada", zip["index.html"]);
    }

    [Fact]
    public async Task An_unknown_keycode_or_a_candidate_without_a_code_in_the_template_stops_the_export()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        using var scope = services.CreateScope();
        var export = scope.ServiceProvider.GetRequiredService<IScriptsHtmlExport>();
        var progress = new Progress<ExportProgress>();

        var notFound = await Assert.ThrowsAsync<AppException>(() => export.ExportExamsAsync(["KEY0001", "NO-SUCH-KEY"], Settings("unknown.zip"), progress, default));
        // The unknown keycode stops the whole export, with NotFound and a message naming the
        // keycode.
        Assert.Equal((AppErrorCode.NotFound, "Test with keycode NO-SUCH-KEY is not found"), (notFound.ErrorCode, notFound.Message));

        // The downloaded template with a code for the first candidate only.
        string codes = Path.Combine(_folder, "codes.csv");
        // The template gets the codes file's header, and the appended row gives a code to CAND-001
        // only.
        await export.DownloadAnonymisationCodesFileTemplateAsync(codes, default);
        File.AppendAllText(codes, "\r\nCAND-001,A1");
        var error = await Assert.ThrowsAsync<MissingAnonymisationCodeException>(() => export.ExportExamsAsync(["KEY0001", "KEY0002"],
            Settings("missing.zip", CandidateDetailsStyle.FullyAnonymous, codes), progress, default));
        // The exception lists every candidate ref that has no code.
        Assert.Equal(["CAND-002"], error.MissingCandidateRefs);
        // Neither failed export leaves a package behind.
        Assert.Empty(Directory.GetFiles(_folder, "*.zip"));
    }
}
