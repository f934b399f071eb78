namespace Surpass.ItemPorting.LawSchoolsHtml;

internal class EitherOrQuestionResponseExporter : OptionsChoiceQuestionResponseExporter
{
    public EitherOrQuestionResponseExporter(
        EitherOrQuestionResult source,
        ExportContext context
    ) : base(source, context)
    { }

    public override EitherOrQuestionResult Source => (EitherOrQuestionResult)base.Source;
}
