/*
 * Renders option-based results as a three-column table. The columns hold the label, the option
 * text, and a bold asterisk on options the candidate selected. When ShowCorrectAnswers is on, rows
 * judged correct get the "correct" class, which the stylesheet makes bold. Subclasses change only
 * OptionIsCorrect.
 */
namespace Surpass.Export.ExamsHtml;

internal abstract class OptionsChoiceQuestionResponseExporter : HtmlExporter<OptionsChoiceQuestionResult>
{
    public OptionsChoiceQuestionResponseExporter(
        OptionsChoiceQuestionResult source,
        ExportContext context
    ) : base(source, context)
    { }

    protected override HtmlExportResult ExportOverride()
    {
        var optionsHtml = string.Join(
            Environment.NewLine,
            Source.Options.Select(
                x =>
                {
                    // The && short-circuits, so OptionIsCorrect is never called when
                    // ShowCorrectAnswers is off.
                    var isCorrect = Settings.ShowCorrectAnswers && OptionIsCorrect(x);
                    // Label "A" is shown as "A."; a null or empty label shows a bullet instead.
                    var isLabelPopulated = !string.IsNullOrEmpty(x.Label);

                    /* language=html */
                    return $$"""
                        <tr class="{{(isCorrect ? "correct" : "")}}">
                            <td>
                                {{(isLabelPopulated ? x.Label + "." : "•")}}
                            </td>
                            <td>
                                {{x.HtmlText.RemoveOuterParagraphIfNoAttributes()}}
                            </td>
                            <td>
                                {{(x.IsSelected ? "<strong>*</strong>" : "")}}
                            </td>
                        </tr>
                        """;
                }
            ));

        var html =
            /* language=html */
            $$"""
            <div class="options">
                <table>
                    <tbody>
                        {{optionsHtml}}
                    </tbody>
                </table>
            </div>
            """;

        string cssContent = """
            .options {
                padding-left: 20px;
            }

            .options table {
                text-align: left;
            }

            .options table tr {
                margin: 10px 0;
            }

            .options table tr.correct {
               font-weight: bold;
            }

            .options td {
               vertical-align: top;
            }
            """;

        return new HtmlExportResult(
            html,
            [cssContent],
            []
        );
    }

    /// <summary>
    /// The default trusts the option's Correct flag; subclasses override this for mark types where
    /// correctness comes from weights or combinations.
    /// </summary>
    protected virtual bool OptionIsCorrect(ItemResponseOption option)
    {
        return option.Correct;
    }
}
