/*
 * Picks the response exporter that matches the runtime type of an item result, passing the result
 * and export context to its constructor.
 */
namespace Surpass.Export.ExamsHtml
{
    internal static class ItemResponseExporterFactory
    {
        public static IExporter Build(ItemResult item, ExportContext context)
        {
            // The first matching case wins, so the order of the cases matters. Any type not
            // listed, including null, throws NotSupportedException.
            return item switch
            {
                MultipleResponseQuestionResult multipleResponse => new MultipleResponseQuestionResponseExporter(multipleResponse, context),
                MultipleChoiceQuestionResult multipleChoice => new MultipleChoiceQuestionResponseExporter(multipleChoice, context),
                EitherOrQuestionResult eitherOrQuestion => new EitherOrQuestionResponseExporter(eitherOrQuestion, context),
                FileAttachQuestionResult fileAttachQuestion => new FileAttachQuestionResponseExporter(fileAttachQuestion, context),
                EssayQuestionResult essayQuestion => new EssayQuestionResponseExporter(essayQuestion, context),
                _ => throw new NotSupportedException()
            };
        }
    }
}
