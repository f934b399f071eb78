/*
 * Builds the HTML for an essay result, with one block per response text area. An area that is null
 * or empty shows a "No response" note. Any other area has its HTML run through FormatHtml.
 * FormatHtml parses the fragment with HtmlAgilityPack and applies four in-place passes in a fixed
 * order: it wraps top-level text in paragraphs, turns figure-wrapped tables into styled div
 * wrappers, replaces horizontal-line divs with hr, and finally removes scripts and editor and
 * event attributes. The markup is returned with a single stylesheet and no assets.
 */
using HtmlAgilityPack;

namespace Surpass.ItemPorting.LawSchoolsHtml;

internal class EssayQuestionResponseExporter : HtmlExporter<EssayQuestionResult>
{
    public EssayQuestionResponseExporter(
        EssayQuestionResult source,
        ExportContext context
    ) : base(source, context)
    { }

    protected override HtmlExportResult ExportOverride()
    {
        // Areas are joined with newlines, so an empty ResponseTextAreas list leaves an empty
        // essay-response div with no "No response" note.
        var responsesHtml = string.Join(
            Environment.NewLine,
            Source.ResponseTextAreas.Select(
                area => $$"""
                    <div class="essay-response-text-area">
                        <p class="essay-response-text-area-header">Candidate Response:</p>
                        {{(
                            string.IsNullOrEmpty(area)
                                ? @"<p class=""essay-response-no-answer-text"">No response</p>"
                                : FormatHtml(area)
                        )}}
                    </div>
                    """
            )
        );

        var html =
            /* language=html */
            $"""
            <div class="essay-response">
                {responsesHtml}
            </div>
            """;

        // The table selectors must match the class names TransformTables adds, including the
        // "wraper" spelling; renaming either side silently drops the table styling.
        string cssContent = """
            .essay-response {
                padding-left: 20px;
            }

            .essay-response-text-area {
                margin-bottom: 30px;
            }

            .essay-response-text-area-header {
                font-weight: bold;
                font-style: italic;
            }

            .essay-response-no-answer-text {
                font-style: italic;
            }

            .essay-response-table-wraper {
                margin: .9em auto;
                display: table;
             }

            .essay-response-table {
                border-collapse: collapse;
                border-spacing: 0;
                width: 100%;
                height: 100%;
                border: 1px double #b3b3b3;
                word-wrap: break-word;
                text-align: left;
            }

            .essay-response-table th {
                font-weight: 700;
                background: hsla(0, 0%, 0%, 5%);
            }

            .essay-response-table td,
            .essay-response-table th {
                min-width: 2em;
                padding: .4em;
                border: 1px solid #bfbfbf;
            }

            .essay-response-table .ck-editor__editable .ck-table-bogus-paragraph {
                display: inline-block;
                width: 100%;
            }

            .essay-response-table .ck-editor__editable {
                min-height: 340px;
                max-width: 955px;
                max-height: 340px;
                width: 100%;
                resize: none;
                box-sizing: border-box;
                color: black;
            }
            """;

        // Essays carry no assets, so the asset list is empty.
        return new HtmlExportResult(
            html,
            [cssContent],
            []
        );
    }

    private static string FormatHtml(string html)
    {
        var htmlDoc = Load(html);

        WrapTextRootNodesWithParagraph(htmlDoc);
        TransformTables(htmlDoc);
        TransformHorizontalLines(htmlDoc);
        // Sanitizing runs last so that it also covers the wrapper divs and hr elements the earlier
        // passes created.
        SanitizeAttributes(htmlDoc);

        return htmlDoc.DocumentNode.OuterHtml;
    }

    private static HtmlDocument Load(string html)
    {
        var htmlDoc = new HtmlDocument();
        htmlDoc.LoadHtml(html);

        return htmlDoc;
    }

    /// <summary>
    /// Only direct text children of the document node are wrapped, and whitespace-only text counts
    /// too: "Hi&lt;p&gt;x&lt;/p&gt;" becomes "&lt;p&gt;Hi&lt;/p&gt;&lt;p&gt;x&lt;/p&gt;", while
    /// text nested inside elements is left alone.
    /// </summary>
    private static void WrapTextRootNodesWithParagraph(HtmlDocument htmlDoc)
    {
        var rootNodes = htmlDoc.DocumentNode.ChildNodes.Where(x => x.NodeType == HtmlNodeType.Text);
        // The matches are copied to an array first because ReplaceChild changes ChildNodes while
        // the loop runs.
        foreach (var textRootNode in rootNodes.ToArray())
        {
            var paragraph = htmlDoc.CreateElement("p");
            // The paragraph takes the text node's place first, then receives the node, so the text
            // keeps its position among its siblings.
            htmlDoc.DocumentNode.ReplaceChild(paragraph, textRootNode);

            paragraph.AppendChild(textRootNode);
        }
    }

    /// <summary>
    /// Each matching div becomes an empty hr, so anything the div contained is dropped.
    /// </summary>
    private static void TransformHorizontalLines(HtmlDocument htmlDoc)
    {
        foreach (var hrElement in htmlDoc.SelectNodesOrEmpty("//div[contains(@class, 'ck-horizontal-line')]"))
        {
            var newHrElement = htmlDoc.CreateElement("hr");
            hrElement.ParentNode.ReplaceChild(newHrElement, hrElement);
        }
    }

    private static void TransformTables(HtmlDocument htmlDoc)
    {
        // contains() is a substring test, so any class value containing "table" matches; a figure
        // with no table inside is skipped.
        foreach (var tableFigureElement in htmlDoc.SelectNodesOrEmpty("//figure[contains(@class, 'table')]"))
        {
            // Only the first descendant table is kept; replacing the figure discards its other
            // content, such as a caption.
            var tableElement = tableFigureElement.SelectSingleNode(".//table");
            if (tableElement == null)
            {
                continue;
            }

            // Add necessary classes to the table element.
            tableElement.AddClass("essay-response-table");

            // Create and insert the wrapper div.
            var tableWrapperElement = htmlDoc.CreateElement("div");
            tableWrapperElement.AddClass("essay-response-table-wraper");

            tableWrapperElement.AppendChild(tableElement);
            tableFigureElement.ParentNode.ReplaceChild(tableWrapperElement, tableFigureElement);
        }
    }

    private static void SanitizeAttributes(HtmlDocument htmlDoc)
    {
        // Script nodes are collected into an array before removal so the selection is not changed
        // while it is being walked.
        foreach (var scriptNode in htmlDoc.SelectNodesOrEmpty("//script").ToArray())
        {
            scriptNode.Remove();
        }

        // Every element is checked. The name tests are exact and case-sensitive for
        // contenteditable and data-cke-filler. Any attribute beginning with "on" is removed in any
        // letter case, so onclick and ONLOAD both go.
        var nodesWithAttributes = htmlDoc.SelectNodesOrEmpty("//*");
        foreach (var nodeWithAttributes in nodesWithAttributes)
        {
            _ = nodeWithAttributes.Attributes.Remove(
                x => x.Name
                    is "contenteditable"
                    or "data-cke-filler"
                    || x.Name.StartsWith("on", StringComparison.OrdinalIgnoreCase)
            );
        }
    }
}
