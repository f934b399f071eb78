/*
 * Exports an either/or question as a single-choice options block with all-correct scoring. The
 * options step and the scoring step both build the same response id from the question's publish
 * id. That shared id is how the scoring points back at the options it marks.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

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
        IItemOptionsScoringExporter scoringExporter)
        : base(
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

        var optionsExportResult = _optionsExporter.Export(
            id: source.Id,
            responseId: GetResponseId(source.PublishId),
            source.Options,
            optionsSettings: new()
            {
                MaxSelections = 1,
                Randomise = source.Randomise == true,
                AddLabels = source.Options.Any(x => !string.IsNullOrWhiteSpace(x.Label))
            },
            context.ExportSettings,
            context.Source.KeepTextStyles);

        context.Target.Options = optionsExportResult.Options;
        context.Assets.AddRange(optionsExportResult.Assets);
    }

    protected override void ExportScoring(ItemExportContext<EitherOrQuestion, ItemOptionsQuestionExportStructure> context)
    {
        var source = context.Source;

        // All-correct scoring awards the question's Mark against the same option set that was
        // exported above.
        var scoringExportResult = _scoringExporter.ExportAllCorrectScoring(
            source.Options,
            source.Mark,
            responseId: GetResponseId(source.PublishId));

        context.Target.Scoring = scoringExportResult.Scoring;
    }

    /// <summary>
    /// For example, publish id "Q1" gives "Q1.Response". ExportOptions and ExportScoring must keep
    /// producing the same string, or the scoring would not match the options.
    /// </summary>
    private static string GetResponseId(string publishId)
        => $"{publishId}.Response";
}
