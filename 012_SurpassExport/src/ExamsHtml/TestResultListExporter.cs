/*
 * Renders a list of test results as a single HTML page. The sub-exporters are one
 * ItemResultExporter per item across every section of every test, in order; each section later
 * picks out its own by matching the item's Parent reference, so each item must be owned by the
 * very section instance being rendered. The page CSS is a fixed base set plus every sub-exporter's
 * CSS with duplicates removed, and the result also carries the sub-exporters' assets.
 */
using System.Net;
using CandidateDetailsStyle = Surpass.Publisher.Features.ScriptsHtmlExport.CandidateDetailsStyle;

namespace Surpass.Export.ExamsHtml;

/// <summary>
/// Writes one HTML page holding the given tests: per test its candidate details, as much as the
/// candidate details style allows, then each section with its items.
/// </summary>
internal class TestResultListExporter(IEnumerable<TestResult> source, ExportContext context) :
    HtmlExporter<IEnumerable<TestResult>>(source, context)
{
    /// <summary>
    /// An item whose Parent was never set by a section's Items setter is exported here, but no
    /// section claims it, so its HTML is left off the page.
    /// </summary>
    protected override IEnumerable<IExporter> GetSubExporters() =>
        Source.SelectMany(test => test.Sections)
            .SelectMany(section => section.Items)
            .Select(item => new ItemResultExporter(item, Context));

    protected override HtmlExportResult ExportOverride()
    {
        // One div per test: the encoded test name, the details table, then its sections joined by
        // newlines.
        var testsHtml = string.Join(Environment.NewLine, Source.Select(test => $$"""
            <div class="test">
                <h1>{{Encode(test.Test.Name)}}</h1>
                <table class="test-details">
                    <tbody>
                        {{ExportTestDetails(test)}}
                    </tbody>
                </table>
                {{string.Join(Environment.NewLine, test.Sections.Select(ExportSection))}}
            </div>
            """));

        // Base page styles; sub-exporter CSS is appended after them and Distinct drops repeats
        // before use.
        var css = new List<string>(
            [
                """
                body {
                    font-family: Arial, sans-serif;
                }
                """,
                """
                .test {
                    page-break-after: always;
                    margin-bottom: 60px;
                }
                """,
                """
                .test-details td {
                    padding: 2px 10px 2px 0;
                }
                """
            ]);
        css.AddRange(SubExporters.SelectAllCss());

        var html = $$"""
            <!DOCTYPE html>
            <html>
            <head>
                <meta charset="utf-8">
                <title>Exam scripts</title>
                <style>
                {{string.Join(Environment.NewLine, css.Distinct())}}
                </style>
            </head>
            <body>
                {{testsHtml}}
            </body>
            </html>
            """;

        // The CSS returned is the same deduplicated set embedded in the page head.
        return new HtmlExportResult(html, css.Distinct().ToArray(), SubExporters.SelectAllAssets().ToArray());
    }

    private string ExportTestDetails(TestResult test)
    {
        // Test form and submission time appear for every style; the time uses yyyy-MM-dd HH:mm
        // with a UTC suffix.
        var rows = new List<(string Name, string Value)>
        {
            ("Test form", test.TestForm.Name),
            ("Submitted", $"{test.SubmittedDateUtc:yyyy-MM-dd HH:mm} UTC")
        };

        // Identifiable adds name, reference and keycode; PartiallyAnonymous only the keycode; any
        // other style shows only a code computed from the candidate reference.
        switch (Settings.CandidateDetailsStyle)
        {
            case CandidateDetailsStyle.Identifiable:
                rows.Add(("Candidate", $"{test.Candidate.FirstName} {test.Candidate.LastName}"));
                rows.Add(("Candidate reference", test.Candidate.Reference));
                rows.Add(("Keycode", test.Keycode));
                break;
            case CandidateDetailsStyle.PartiallyAnonymous:
                rows.Add(("Keycode", test.Keycode));
                break;
            default:
                rows.Add(("Anonymisation code", Anonymisation.GetCode(test.Candidate.Reference)));
                break;
        }

        // Labels are fixed text and stay unencoded; only values pass through Encode, so a null
        // value renders as an empty cell.
        return string.Join(Environment.NewLine, rows.Select(x => $"<tr><td>{x.Name}:</td><td>{Encode(x.Value)}</td></tr>"));
    }

    /// <summary>
    /// The items are those sub-exporters whose item belongs to this very section.
    /// </summary>
    private string ExportSection(TestSectionResult section) => $$"""
        <div class="section">
            <h2>{{Encode(section.Name)}}</h2>
            {{SubExporters.Where(x => ReferenceEquals(((ItemResult)x.Source!).Parent, section)).SelectAllHtml()}}
        </div>
        """;

    /// <summary>
    /// Null becomes an empty string before HTML encoding.
    /// </summary>
    private static string Encode(string? text) => WebUtility.HtmlEncode(text ?? string.Empty);
}
