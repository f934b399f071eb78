/*
 * Renders a multiple-response result with the inherited option table and decides correctness by
 * mark type, using option weights or the mark combinations.
 */
namespace Surpass.Export.ExamsHtml;

internal class MultipleResponseQuestionResponseExporter : OptionsChoiceQuestionResponseExporter
{
    private readonly ISet<int> _correctOptionIds;

    public MultipleResponseQuestionResponseExporter(
        MultipleResponseQuestionResult source,
        ExportContext context
    ) : base(source, context)
    {
        // Gathers option ids from every combination with a positive mark; an option in any
        // positive combination counts as correct, and the set removes repeated ids.
        _correctOptionIds = source.Combination
            .Where(x => x.Mark > 0)
            .SelectMany(x => x.OptionIds)
            .ToHashSet();
    }

    public override MultipleResponseQuestionResult Source =>
        (MultipleResponseQuestionResult)base.Source;

    protected override bool OptionIsCorrect(ItemResponseOption option)
    {
        // OptionLevel checks the option's own weight, ResponseLevel checks membership in the
        // precomputed set, and other mark types fall back to the Correct flag.
        return Source.MarkType switch
        {
            MultipleResponseQuestionMarkType.OptionLevel
                => option.WeightedMark is > 0,
            MultipleResponseQuestionMarkType.ResponseLevel
                => _correctOptionIds.Contains(option.Id),
            _ => base.OptionIsCorrect(option)
        };
    }
}
