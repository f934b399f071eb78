/*
 * Renders an essay question's candidate responses as HTML, together with a fixed stylesheet. Each
 * response text area becomes its own block with a "Candidate Response" header. Null or empty text
 * shows a "No response" note. Any other text is parsed with HtmlAgilityPack and rewritten by
 * FormatHtml in four passes: bare top-level text is wrapped in paragraphs, figure-wrapped tables
 * are reshaped to use the stylesheet's table classes, horizontal-line divs become hr elements, and
 * script elements plus editor and event attributes are stripped.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.ExamsHtml
{
    internal class EssayQuestionResponseExporter(EssayQuestionResult source, ExportContext context) :
        HtmlExporter<EssayQuestionResult>(source, context)
    {
        protected override HtmlExportResult ExportOverride()
        {

            #region html doc
            // Areas are joined with newlines, and the rewritten HTML is inserted unescaped inside
            // each essay-response-text-area div.
            var htmlDoc = (HtmlString)@$"<div class=""essay-response"">
    {string.Join(Environment.NewLine, Source.ResponseTextAreas.Select(area => $@"<div class=""essay-response-text-area"">
    <p class=""essay-response-text-area-header"">Candidate Response:</p>
    {(string.IsNullOrEmpty(area) ? @"<p class=""essay-response-no-answer-text"">No response</p>" : FormatHtml(area))}
</div>"))}
</div>";
            #endregion html doc

            #region style doc
            var cssDoc = @".essay-response {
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
}";
            #endregion style doc

            // Only one stylesheet is attached and the asset list is empty, so no extra files are
            // packaged for essay responses.
            return new HtmlExportResult(htmlDoc, [cssDoc], []);
        }

        private static string FormatHtml(string html)
        {
            var htmlDoc = Load(html);

            // All passes mutate the same parsed document in place, and the serialized DocumentNode
            // is returned only after the last one.
            WrapTextRootNodesWithParagraph(htmlDoc);
            TransformTables(htmlDoc);
            TransformHorizontalLines(htmlDoc);
            SanitizeAttributes(htmlDoc);

            return htmlDoc.DocumentNode.OuterHtml;
        }

        private static HtmlDocument Load(string html)
        {
            var htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);

            return htmlDoc;
        }

        private static void WrapTextRootNodesWithParagraph(HtmlDocument htmlDoc)
        {
            // ToArray snapshots the text nodes because the loop replaces them in ChildNodes, which
            // would otherwise change during enumeration. Example: "Hello<p>x</p>" becomes
            // "<p>Hello</p><p>x</p>", and text already inside elements is left alone.
            var nodes = htmlDoc
                .DocumentNode
                .ChildNodes
                .Where((x) => x.NodeType == HtmlNodeType.Text)
                .ToArray();

            foreach (var item in nodes)
            {
                var newParentNode = htmlDoc.CreateElement("p");
                // The new p first takes the text node's place, then the text node is re-appended
                // under it, so its original position is kept.
                htmlDoc.DocumentNode.ReplaceChild(newParentNode, item);

                newParentNode.AppendChild(item);
            }
        }

        private static void TransformHorizontalLines(HtmlDocument htmlDoc)
        {
            var divHorizontalLines = htmlDoc.SelectNodesOrEmpty("//div[contains(@class, 'ck-horizontal-line')]");

            foreach (var divHorizontalLine in divHorizontalLines)
            {
                var hr = htmlDoc.CreateElement("hr");
                divHorizontalLine.ParentNode.ReplaceChild(hr, divHorizontalLine);
            }
        }

        private static void TransformTables(HtmlDocument htmlDoc)
        {
            // Matches any figure whose class attribute contains "table" as a substring, and only
            // the first descendant table of each is used.
            var tableFigures = htmlDoc.SelectNodesOrEmpty("//figure[contains(@class, 'table')]");

            foreach (var tableFigure in tableFigures)
            {
                var table = tableFigure.SelectSingleNode(".//table");

                if (table != null)
                {
                    table.AddClass("essay-response-table");

                    var wrapper = htmlDoc.CreateElement("div");
                    wrapper.AddClass("essay-response-table-wraper");

                    // The table is moved into the wrapper and the wrapper replaces the whole
                    // figure, so any other children of the figure are dropped. Figures without a
                    // table stay unchanged.
                    wrapper.AppendChild(table);
                    tableFigure.ParentNode.ReplaceChild(wrapper, tableFigure);
                }
            }
        }

        private static void SanitizeAttributes(HtmlDocument htmlDoc)
        {
            // Script nodes are snapshotted before removal so the collection is not modified while
            // it is iterated.
            foreach (var script in htmlDoc.SelectNodesOrEmpty("//script").ToArray())
            {
                script.Remove();
            }

            var attributesToRemove = new[] { "contenteditable", "data-cke-filler" };
            var elements = htmlDoc.SelectNodesOrEmpty("//*");

            foreach (var element in elements)
            {
                // Removes the two editor attributes and every attribute whose name begins with
                // "on" in any case, such as onclick or ONLOAD.
                element.Attributes.Remove((x) => attributesToRemove.Contains(x.Name) || x.Name.StartsWith("on", StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
