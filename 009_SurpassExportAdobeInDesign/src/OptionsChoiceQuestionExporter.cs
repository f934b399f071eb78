/*
 * Base for choice questions. After the common question export, it adds an answer options block and
 * lets each subclass decide whether the options get labels.
 */
namespace Surpass.Export.AdobeInDesign
{
    public abstract class OptionsChoiceQuestionExporter<TOcq>(
        IStemExporter stemExporter,
        IMediaStemExporter mediaExporter,
        IMediaValidator mediaValidator,
        IItemOptionsExporter answerOptionsExporter)
        : QuestionExporter<TOcq>(stemExporter, mediaExporter, mediaValidator)
        where TOcq : OptionsChoiceQuestion
    {
        protected abstract bool ShouldAddLabels(TOcq ocq);
        
        protected override void ExportSpecific(ExportContext ctx, TOcq ocq)
        {
            base.ExportSpecific(ctx, ocq);
            
            // The block is only created when at least one option has text or media, so a question
            // whose options are all empty gets no answerOptions element.
            if (ocq.Options.Any(o => o.AnswerColumns.Any(ac => !string.IsNullOrEmpty(ac.Text) || ac.Media != null)))
            {
                ctx.Target.AnswerOptions = answerOptionsExporter.Export(ocq.Options, ctx, ShouldAddLabels(ocq));
            }
        }
    }
}
