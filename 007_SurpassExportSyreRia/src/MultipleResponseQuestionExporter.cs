/*
 * Exports a multiple-response question's options and scoring in the same way as the
 * multiple-choice exporter, but allows several selections. Options go out as a
 * multiple-cardinality interaction. The selection limit comes from the question or, when that is
 * unset, from its number of correct options. Scoring is partial or all-correct depending on the
 * question's PartialMarks flag. Both parts share the response id "{PublishId}.Response", and the
 * option exporter's files join the context's assets.
 */
using System;
using System.Linq;

namespace Surpass.Export.SyreRia;

public class MultipleResponseQuestionExporter : ItemOptionsQuestionExporter<MultipleResponseQuestion,
    ItemOptionsQuestionExportStructure>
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
        IItemOptionsScoringExporter scoringExporter
    ) : base(multimediaComponentExporter,
        sourceMaterialExporter,
        mediaExporter,
        enemiesExporter,
        tagsExporter,
        pacsimMediaExporter)
    {
        _optionsExporter = optionsExporter;
        _scoringExporter = scoringExporter;
    }

    protected override void ExportOptions(
        ItemExportContext<MultipleResponseQuestion, ItemOptionsQuestionExportStructure> context)
    {
        var source = context.Source;

        // When MaxSelections is null, the limit is the count of options marked correct. With five
        // options of which two are correct the limit is 2; with none correct it is 0. The
        // exclusive-option flag is passed through unchanged, and a null Randomise becomes false.
        var exportResult = _optionsExporter.Export(source.Id,
            GetResponseId(source.PublishId),
            source.Options,
            new ItemOptionsExportSettings
            {
                AddLabels = source.AddLabelsToOptions,
                MaxSelections = source.MaxSelections ?? source.Options.Count(x => x.Correct),
                ExclusiveOptionEnabled = source.ExclusiveOptionEnabled,
                IsMultipleCardinality = true,
                Randomise = source.Randomise ?? false
            },
            context.ExportSettings,
            context.Source.KeepTextStyles);

        context.Target.Options = exportResult.Options;
        context.Assets.AddRange(exportResult.Assets);
    }

    protected override void ExportScoring(
        ItemExportContext<MultipleResponseQuestion, ItemOptionsQuestionExportStructure> context)
    {
        var source = context.Source;

        // PartialMarks picks the scoring form. Both branches pass the same options, mark and
        // response id.
        var exportResult = source.PartialMarks
            ? _scoringExporter.ExportPartialScoring(source.Options, source.Mark, GetResponseId(source.PublishId))
            : _scoringExporter.ExportAllCorrectScoring(source.Options, source.Mark, GetResponseId(source.PublishId));

        context.Target.Scoring = exportResult.Scoring;
    }

    private static string GetResponseId(string publishId)
    {
        return $"{publishId}.Response";
    }
}
