/*
 * Exports a single-answer multiple-choice question by filling in the options and scoring steps of
 * the options-question export pipeline inherited from the base class. Options go through the
 * injected options exporter and scoring through the injected scoring exporter. Both steps are
 * keyed by a response id built from the question's publish id, so the scoring and the options name
 * the same response. Option assets are appended to the context's asset list.
 */
using System.Collections.Generic;

namespace Surpass.ItemPorting.SyreRia
{
    public class MultipleChoiceQuestionExporter : ItemOptionsQuestionExporter<MultipleChoiceQuestion, ItemOptionsQuestionExportStructure>
    {
        private readonly IItemOptionsExporter _optionsExporter;
        private readonly IItemOptionsScoringExporter _scoringExporter;

        public MultipleChoiceQuestionExporter(
            IMultimediaComponentExporter multimediaComponentExporter,
            ISourceMaterialExporter sourceMaterialExporter,
            IMediaExporter mediaExporter,
            IEnemiesExporter enemiesExporter,
            ITagsExporter tagsExporter,
            IPacsimMediaExporter pacsimMediaExporter,
            IItemOptionsExporter optionsExporter,
            IItemOptionsScoringExporter scoringExporter)
            :base(multimediaComponentExporter, sourceMaterialExporter, mediaExporter, enemiesExporter, tagsExporter, pacsimMediaExporter)
        {
            _optionsExporter = optionsExporter;
            _scoringExporter = scoringExporter;
        }

        protected override void ExportOptions(ItemExportContext<MultipleChoiceQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;

            // A MaxSelections of 1 makes the question single-answer, and a null Randomise is
            // treated as not shuffled.
            var result = _optionsExporter.Export(
                source.Id,
                GetResponseId(source.PublishId),
                source.Options,
                new ItemOptionsExportSettings
                {
                    MaxSelections = 1,
                    AddLabels = source.AddLabelsToOptions,
                    Randomise = source.Randomise ?? false
                },
                context.ExportSettings,
                context.Source.KeepTextStyles);

            context.Target.Options = result.Options;
            context.Assets.AddRange(result.Assets);
        }

        protected override void ExportScoring(ItemExportContext<MultipleChoiceQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;

            // Unlike the multiple-response exporter, this has no partial-scoring branch.
            var result = _scoringExporter.ExportAllCorrectScoring(
                source.Options,
                source.Mark,
                GetResponseId(source.PublishId));

            context.Target.Scoring = result.Scoring;
        }

        /// <summary>
        /// For example, publish id "Q7" gives "Q7.Response". ExportOptions and ExportScoring both
        /// call this, so their ids always agree.
        /// </summary>
        private static string GetResponseId(string publishId) => publishId + ".Response";
    }
}
