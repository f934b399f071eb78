/*
 * Renders an either/or result with the inherited option-table output unchanged and only narrows
 * Source to EitherOrQuestionResult.
 */
namespace Surpass.Export.ExamsHtml;

internal class EitherOrQuestionResponseExporter : OptionsChoiceQuestionResponseExporter
{
    public EitherOrQuestionResponseExporter(
        EitherOrQuestionResult source,
        ExportContext context
    ) : base(source, context)
    { }

    public override EitherOrQuestionResult Source => (EitherOrQuestionResult)base.Source;
}
