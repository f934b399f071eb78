/*
 * Exports items in memory through the InDesign exporter and compares the XML it generates, and the
 * per-item reports, with fixed expectations. One test covers question numbering, leaving failed
 * items out and media handling. The other covers how stem HTML becomes styled text runs.
 */
using System.Text;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export;
using Surpass.Export.AdobeInDesign;
using Surpass.Export.DependencyInjection;
using Surpass.Export.Packaging;

namespace Surpass.Tests;

/// <summary>
/// The rules of the InDesign exporter as UseInDesignDocumentExport registers it.
/// </summary>
public class AdobeInDesignExportTests
{
    /// <summary>
    /// Each call builds its own service collection with only the InDesign export registered, and
    /// resolves the exporter from it.
    /// </summary>
    private static ExportResult Export(params Item[] items)
    {
        var services = new ServiceCollection();
        services.AddItemPorting(x => x.UseInDesignDocumentExport());
        return services.BuildServiceProvider().GetRequiredService<IAdobeInDesignExporter>().Export(items);
    }

    /// <summary>
    /// The XML is the one in-memory file whose path starts with InDesignExport_. Single throws if
    /// there is none or more than one, and the bytes are decoded as UTF-8.
    /// </summary>
    private static string Xml(ExportResult result) =>
        Encoding.UTF8.GetString(result.Package.Files.OfType<InMemoryFile>().Single(x => x.RelativePath.StartsWith("InDesignExport_")).Bytes);

    private static StemComponent[] Stem(string html) => [new StemComponent { Text = html }];

    [Fact]
    public void Questions_are_numbered_across_sets_pages_are_not_and_failing_items_are_left_out_with_their_reports()
    {
        // The upper-case, dotted .PNG extension still gives a lower-case href below, while the WAV
        // is dropped with an error.
        var png = new Media { Id = 7, Metadata = new MediaMetadata { FileExtension = ".PNG" } };
        var wav = new Media { Id = 8, Metadata = new MediaMetadata { FileExtension = "wav" } };

        var result = Export(
            new IntroductionPage { PublishId = "intro", StemComponents = Stem("<p>Welcome</p>"), AdditionalHtmlText = "<p>30 minutes</p>" },
            new MultipleChoiceQuestion
            {
                PublishId = "q1", StemComponents = Stem("<p>Pick one</p>"), MediaItems = [png, wav], AddLabelsToOptions = true,
                Options = [new ItemOption { Label = "A", AnswerColumns = [new() { Text = "Yes" }] }, new ItemOption { Label = "B", AnswerColumns = [new() { Text = "No" }] }],
            },
            new EssayQuestion { PublishId = "broken", StemComponents = Stem("<p>Broken</b>") },
            new ItemSet
            {
                PublishId = "set",
                Items = [new EssayQuestion { PublishId = "s1", StemComponents = Stem("<p>Explain</p>") }, new EssayQuestion { PublishId = "s2", StemComponents = Stem("<i>Bad</b>") }],
            },
            new Item { PublishId = "other" },
            new ShortAnswerQuestion { PublishId = "q2", StemComponents = Stem("<p>Name it</p>") });

        var root = XDocument.Parse(Xml(result)).Root!;
        var reports = result.Report.ToDictionary(x => x.PublishId);

        // Broken and other are left out of the XML, but the set stays even though its item s2
        // failed.
        Assert.Equal(["intro", "q1", "set", "q2"], root.Elements().Select(x => (string)x.Attribute("id")!));
        // An item left out still uses up its number.
        Assert.Equal([null, "1. ", "5. "], root.Elements("item").Select(x => (string?)x.Element("questionNumber")));
        // Numbers run q1 1, broken 2, s1 3, s2 4, q2 5. So the set's first item gets 3, and the
        // introduction page and the unsupported plain Item take no number.
        Assert.Equal("3. ", (string)root.Element("itemSet")!.Elements("item").Single(x => (string)x.Attribute("id")! == "s1").Element("questionNumber")!);
        Assert.Equal("Welcome\r30 minutes\r", root.Element("item")!.Element("stem")!.Value);
        var q1 = root.Elements("item").ElementAt(1);
        // With AddLabelsToOptions each option is its label, a space and its text, and every option
        // but the last ends in a carriage return.
        Assert.Equal(["A Yes\r", "B No"], q1.Element("answerOptions")!.Elements("option").Select(x => x.Value));
        Assert.Equal("file:///assets/7.png", (string)q1.Element("mediaImage")!.Attribute("href")!);
        Assert.Equal([7L], result.Package.Files.OfType<MediaFile>().Select(x => x.MediaId));
        Assert.Equal("Media with ID 8 is not supported. It will be suppressed", reports["q1"].Errors.Single().Message);
        // A suppressed medium is reported as an error, yet the item still counts as a success.
        Assert.True(reports["q1"].IsSuccess);
        Assert.Equal("Item failed to export due to unsupported content/characters.", reports["broken"].Errors.Single().Message);
        Assert.False(reports["s2"].IsSuccess);
        // The set gets one warning of its own, while s2 keeps its own failed report.
        Assert.Equal(new ErrorMessage(ErrorLevel.Warning, "Item Set: some items failed to export."), reports["set"].Errors.Single());
        Assert.Equal("Item type is not supported.", reports["other"].Errors.Single().Message);
    }

    [Fact]
    public void Stem_html_becomes_styled_runs_lists_and_carriage_returns()
    {
        var html = "<p>Plain\n<b>bold <i>both</i></b> <u>under</u><br>next</p><ol><li>one</li><li><b>two</b></li></ol>"
            + "<p>Map: <img src=\"map.png\"> <math><mi>x</mi></math>done&nbsp;now \U0001F600</p>";

        var result = Export(new EssayQuestion { PublishId = "q", StemComponents = Stem(html) });

        var xml = Xml(result);
        // This slices the raw XML text so character references such as &#xD; stay as written. 7 is
        // the length of </stem>, so the slice ends just after the closing tag.
        var stem = xml[xml.IndexOf("<stem>")..(xml.IndexOf("</stem>") + 7)];
        // The newline after Plain becomes a space, nested b and i make one boldItalicText run, and
        // br gives a run holding only a carriage return. The paragraph end appends a carriage
        // return to its last run. The image becomes its src text, the MathML leaves no x, the
        // non-breaking space turns plain and the emoji is dropped.
        Assert.Equal(
            "<stem><stemText><defaultText>Plain </defaultText><boldText>bold </boldText><boldItalicText>both</boldItalicText>"
            + "<defaultText> </defaultText><underlineText>under</underlineText><defaultText>&#xD;</defaultText><defaultText>next&#xD;</defaultText>"
            + "<numberedList><listItem><defaultText>one</defaultText></listItem><listItem><boldText>two</boldText></listItem></numberedList>"
            + "<defaultText>&#xD;</defaultText><defaultText>Map: </defaultText><defaultText> </defaultText><defaultText>map.png</defaultText>"
            + "<defaultText> </defaultText><defaultText> </defaultText><defaultText>done now &#xD;</defaultText></stemText></stem>",
            stem);
        // Only the image is reported, as the item's single error.
        Assert.Equal(
            "Media is not currently supported, so item was exported with media reference text only.",
            result.Report.Single().Errors.Single().Message);
    }
}
