/*
 * Renders a multiple-choice result with the inherited option table and changes only how an option
 * is judged correct.
 */
namespace Surpass.Export.ExamsHtml;

internal class MultipleChoiceQuestionResponseExporter : OptionsChoiceQuestionResponseExporter
{
    public MultipleChoiceQuestionResponseExporter(
        MultipleChoiceQuestionResult source,
        ExportContext context
    ) : base(source, context)
    { }

    public override MultipleChoiceQuestionResult Source =>
        (MultipleChoiceQuestionResult)base.Source;

    /// <summary>
    /// Under OptionLevel marking an option is correct only if its WeightedMark is positive, so
    /// null, zero and negative marks are not; every other mark type uses the option's Correct flag.
    /// </summary>
    protected override bool OptionIsCorrect(ItemResponseOption option)
    {
        return Source.MarkType switch
        {
            MultipleChoiceQuestionMarkType.OptionLevel
                => option.WeightedMark is > 0,
            _ => base.OptionIsCorrect(option)
        };
    }
}
