/*
 * Exports an either-or question. The options exporter builds single-choice options and the scoring
 * exporter builds all-correct scoring, and both are keyed by a response id derived from the
 * question's publish id so options and scoring name the same response.
 */
namespace Surpass.Export.SyreRia
{
    public class EitherOrQuestionExporter : ItemOptionsQuestionExporter<EitherOrQuestion, ItemOptionsQuestionExportStructure>
    {
        private readonly IItemOptionsExporter _optionsExporter;
        private readonly IItemOptionsScoringExporter _scoringExporter;

        public EitherOrQuestionExporter(
            IMultimediaComponentExporter multimediaComponentExporter,
            ISourceMaterialExporter sourceMaterialExporter,
            IMediaExporter mediaExporter,
            IEnemiesExporter enemiesExporter,
            ITagsExporter tagsExporter,
            IPacsimMediaExporter pacsimMediaExporter,
            IItemOptionsExporter optionsExporter,
            IItemOptionsScoringExporter scoringExporter) :
            base(
                multimediaComponentExporter,
                sourceMaterialExporter,
                mediaExporter,
                enemiesExporter,
                tagsExporter,
                pacsimMediaExporter)
        {
            _optionsExporter = optionsExporter;
            _scoringExporter = scoringExporter;
        }

        protected override void ExportOptions(ItemExportContext<EitherOrQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;
            // Randomise counts only when explicitly true, so null means no shuffling. Labels are
            // added when at least one option has a non-blank label, so one labelled option among
            // two is enough.
            var optionsResult = _optionsExporter.Export(source.Id, GetResponseId(source.PublishId), source.Options, new()
            {
                MaxSelections = 1,
                Randomise = source.Randomise.HasValue && source.Randomise.Value,
                AddLabels = source.Options.Any(x => !string.IsNullOrWhiteSpace(x.Label))
            }, context.ExportSettings, context.Source.KeepTextStyles);
            context.Target.Options = optionsResult.Options;
            context.Assets.AddRange(optionsResult.Assets);
        }

        protected override void ExportScoring(ItemExportContext<EitherOrQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;
            // The mark is passed unchanged to all-correct scoring, along with the same option list
            // the options exporter received.
            var scoringResult = _scoringExporter.ExportAllCorrectScoring(source.Options, source.Mark, GetResponseId(source.PublishId));
            context.Target.Scoring = scoringResult.Scoring;
        }

        /// <summary>
        /// For example, publish id Q7 gives response id Q7.Response.
        /// </summary>
        private static string GetResponseId(string publishId) => publishId + ".Response";
    }
}
