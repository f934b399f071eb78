/*
 * Exports a multiple-response question, where several options may be chosen, through the same
 * options-question pipeline as the single-answer exporter. Options are exported with multiple
 * cardinality and a selection cap. Scoring is either partial or all-correct, depending on the
 * question's PartialMarks flag. Both steps key on the same response id derived from the publish
 * id, and option assets are added to the context's assets.
 */
using Surpass.ItemPorting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.SyreRia
{
    public class MultipleResponseQuestionExporter : ItemOptionsQuestionExporter<MultipleResponseQuestion, ItemOptionsQuestionExportStructure>
    {
        private readonly IItemOptionsExporter _optionsExporter;
        private readonly IItemOptionsScoringExporter _scoringExporter;

        public MultipleResponseQuestionExporter(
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

        protected override void ExportOptions(ItemExportContext<MultipleResponseQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;

            // When MaxSelections is unset, the cap falls back to the number of correct options:
            // five options with two marked correct give a cap of 2. ExclusiveOptionEnabled is
            // passed through unchanged, and a null Randomise means no shuffling.
            var result = _optionsExporter.Export(
                source.Id,
                GetResponseId(source.PublishId),
                source.Options,
                new ItemOptionsExportSettings
                {
                    AddLabels = source.AddLabelsToOptions,
                    IsMultipleCardinality = true,
                    MaxSelections = source.MaxSelections ?? source.Options.Count(x => x.Correct),
                    ExclusiveOptionEnabled = source.ExclusiveOptionEnabled,
                    Randomise = source.Randomise ?? false
                },
                context.ExportSettings,
                context.Source.KeepTextStyles);

            context.Target.Options = result.Options;
            context.Assets.AddRange(result.Assets);
        }

        protected override void ExportScoring(ItemExportContext<MultipleResponseQuestion, ItemOptionsQuestionExportStructure> context)
        {
            var source = context.Source;

            // PartialMarks set to true selects partial scoring, otherwise all-correct scoring is
            // used. Both receive the same options, mark and response id.
            var result = source.PartialMarks
                ? _scoringExporter.ExportPartialScoring(source.Options, source.Mark, GetResponseId(source.PublishId))
                : _scoringExporter.ExportAllCorrectScoring(source.Options, source.Mark, GetResponseId(source.PublishId));
            context.Target.Scoring = result.Scoring;
        }

        private static string GetResponseId(string publishId) => $"{publishId}.Response";
    }
}
