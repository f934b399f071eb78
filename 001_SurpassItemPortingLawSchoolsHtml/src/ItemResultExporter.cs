/*
 * Renders one item result as an HTML block made of a header, optional item-set text, the item
 * text, the response markup from a per-type child exporter, and a score line. The constructor asks
 * ItemResponseExporterFactory for that child. If Build throws, the item is flagged unsupported and
 * renders as a short "Item is not supported" block with no sub-exporters. Supported items report
 * the child through GetSubExporters, and ExportSupported reads the child's ExportResult for its
 * HTML, CSS and assets. Settings decide whether the header shows general info and whether the
 * score shows awarded or available marks.
 */
using System.Diagnostics.CodeAnalysis;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.ExamsHtml;

internal class ItemResultExporter : HtmlExporter<ItemResult>
{
    /// <summary>
    /// Set once in the constructor, and true only when the factory returned a child exporter.
    /// </summary>
    private readonly bool _isItemSupported;

    public ItemResultExporter(
        ItemResult source,
        ExportContext context
    ) : base(source, context)
    {
        // The bare catch turns any exception from Build into unsupported output, not only unknown
        // item types, and leaves ResponseExporter unset.
        try
        {
            ResponseExporter = ItemResponseExporterFactory.Build(Source, context);
            _isItemSupported = true;
        }
        catch
        {
            _isItemSupported = false;
        }
    }

    /// <summary>
    /// The attributes let code that checks IsItemSupported use ResponseExporter without nullable
    /// warnings. The compiler does not verify this, so the flag must stay true only when the child
    /// was actually built.
    /// </summary>
    [MemberNotNull(nameof(ResponseExporter))]
    private bool IsItemSupported
    {
        [MemberNotNull(nameof(ResponseExporter))]
        get => _isItemSupported;
    }


    private IExporter ResponseExporter { get; }

    protected override IEnumerable<IExporter> GetSubExporters()
    {
        // Unsupported items expose no sub-exporters, so no child output is produced for them.
        if (!IsItemSupported)
        {
            return [];
        }

        return [ResponseExporter];
    }

    protected override HtmlExportResult ExportOverride()
    {
        if (!IsItemSupported)
        {
            return ExportUnsupported();
        }

        return ExportSupported();
    }

    /// <summary>
    /// With DisplayNumber 3 this gives "&lt;h3&gt;3.&lt;/h3&gt;"; with ShowItemGeneralInfo on it
    /// gives "&lt;h3&gt;3. Name | SurpassId | MCQ&lt;/h3&gt;".
    /// </summary>
    private string ExportItemHeader()
    {
        var header = $"{Source.DisplayNumber}.";
        if (Settings.ShowItemGeneralInfo)
        {
            header += $" {Source.Name} | {Source.SurpassId} | {ExportItemType()}";
        }

        return $"<h3>{header}</h3>";
    }

    private HtmlExportResult ExportSupported()
    {
        // The cast picks the string overload of IsNullOrWhiteSpace; set text that is only
        // whitespace is treated as absent and its div is omitted.
        var hasItemSetHtmlText = !string.IsNullOrWhiteSpace((string?)Source.ItemSetHtmlText);
        var html =
            /* language=html */
            $$"""
            <div class="item">
                {{ExportItemHeader()}}

                {{(
                    hasItemSetHtmlText
                        ? $$"""
                            <div class="item-text">
                                {{
                                    Source.ItemSetHtmlText.RemoveOuterParagraphIfNoAttributes()
                                }}
                            </div>
                            """
                        : ""
                )}}

                <div class="item-text">
                    {{Source.HtmlText.RemoveOuterParagraphIfNoAttributes()}}
                </div>
                
                {{ResponseExporter.ExportResult.Html}}

                {{(Settings.ShowAwardedMarks
                    ? $"""<div class="score">Score: {GetAwardedMarkPlaceholder()}/{Source.AvailableMark}</div>"""
                    : $"""<div class="score">Available score: {Source.AvailableMark}</div>"""
                )}}
            </div>
            """;

        // The item's own three rules come first, then the child's rules are appended; duplicates
        // across items are not removed here.
        var css = new List<string>(
            [
                /* language=css */
                """
                .item {
                    margin-top: 40px;
                    border-top: 2px solid #ccc;
                    padding-top: 20px;
                }
                """,

                /* language=css */
                """
                .item-text {
                    margin: 10px 0;
                }
                """,

                /* language=css */
                """
                .score {
                    font-size: smaller;
                    color: grey;
                    margin-top: 20px;
                }
                """
            ]
        );

        css.AddRange(ResponseExporter.ExportResult.Css);

        return new HtmlExportResult(
            html,
            css,
            ResponseExporter.ExportResult.Assets
        );
    }

    /// <summary>
    /// The first branch wins. A computer-marked item shows AwardedMark even when it was not
    /// attempted, and an attempted item with a marker shows AwardedMark. An item that was not
    /// attempted otherwise shows "0". An attempted, human-marked item with no marker shows "_____",
    /// a blank for hand marking.
    /// </summary>
    private string GetAwardedMarkPlaceholder()
    {
        if (
            Source.IsComputerMarking ||
            (Source.IsAttempted && Source.Marker != null)
        )
        {
            return $"{Source.AwardedMark}";
        }

        if (!Source.IsAttempted)
        {
            return "0";
        }

        return "_____";
    }

    /// <summary>
    /// Only the .item rule is emitted because no response markup is rendered; the result carries no
    /// assets.
    /// </summary>
    private HtmlExportResult ExportUnsupported()
    {
        var html =
            $"""
            <div class="item">
                {ExportItemHeader()}

                <p>Item is not supported</p>
            </div>
            """;

        string cssContent = """
            .item {
                margin-top: 40px;
                border-top: 2px solid #ccc;
                padding-top: 20px;
            }
            """;

        return new HtmlExportResult(
            html,
            [cssContent],
            []
        );
    }

    /// <summary>
    /// Maps the item type to its display label; any value not listed becomes "Unknown Type".
    /// </summary>
    private string ExportItemType()
    {
        return Source.ItemType switch
        {
            ItemTypeKey.IntroductionPage => "Introduction Page",
            ItemTypeKey.MultipleChoice => "MCQ",
            ItemTypeKey.MultipleResponse => "MRQ",
            ItemTypeKey.EitherOr => "Either/Or",
            ItemTypeKey.NumericalEntry => "Numerical Entry",
            ItemTypeKey.FillInTheBlank => "Fill in the Blank",
            ItemTypeKey.ShortAnswer => "Short Answer",
            ItemTypeKey.Essay => "Essay",
            ItemTypeKey.SelectFromAList => "Select from a List",
            ItemTypeKey.InformationPage => "Information Page",
            ItemTypeKey.FileAttach => "File Attach",
            ItemTypeKey.MatchingBoxes => "Matching Boxes",
            ItemTypeKey.DragAndDrop => "Drag and Drop",
            ItemTypeKey.EquationEntryItem => "Equation Entry",
            ItemTypeKey.HotSpot => "Hotspot",
            ItemTypeKey.TableEntry => "Table Entry",
            ItemTypeKey.FinishPage => "Finish Page",
            ItemTypeKey.Spreadsheet => "Spreadsheet",
            ItemTypeKey.ItemSet => "Item Set",
            ItemTypeKey.VoiceCapture => "Voice Capture",
            ItemTypeKey.CustomItem => "Custom Item",
            ItemTypeKey.Likert => "Likert",
            ItemTypeKey.TbsItem => "TBS Item",
            ItemTypeKey.CQTItem => "CQT Item",
            ItemTypeKey.FractionEntryItem => "Fraction Entry Item",
            ItemTypeKey.CQTTable => "CQT Table",
            _ => "Unknown Type"
        };
    }
}
