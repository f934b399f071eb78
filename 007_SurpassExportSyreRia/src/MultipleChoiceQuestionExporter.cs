/*
 * Turns a multiple-choice question into its exported option list and scoring through the two
 * overrides below. The options exporter builds the choice interaction from the question's options
 * with one allowed selection, and the files it produces are added to the context's assets. The
 * scoring exporter builds all-correct scoring from the same options and the question's mark. Both
 * calls take the id from GetResponseId, so the scoring refers to the same response the options
 * define.
 */
namespace Surpass.Export.SyreRia;

public class MultipleChoiceQuestionExporter : ItemOptionsQuestionExporter<MultipleChoiceQuestion,
    ItemOptionsQuestionExportStructure>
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
        ItemExportContext<MultipleChoiceQuestion, ItemOptionsQuestionExportStructure> context)
    {
        var source = context.Source;

        // MaxSelections is fixed at 1 so only a single answer can be chosen. A null Randomise is
        // exported as false.
        var exportResult = _optionsExporter.Export(source.Id,
            GetResponseId(source.PublishId),
            source.Options,
            new ItemOptionsExportSettings
            {
                MaxSelections = 1, AddLabels = source.AddLabelsToOptions, Randomise = source.Randomise ?? false
            },
            context.ExportSettings,
            context.Source.KeepTextStyles);

        context.Target.Options = exportResult.Options;
        context.Assets.AddRange(exportResult.Assets);
    }

    protected override void ExportScoring(
        ItemExportContext<MultipleChoiceQuestion, ItemOptionsQuestionExportStructure> context)
    {
        var source = context.Source;

        // All-correct scoring is the only form used for this question type.
        var exportResult =
            _scoringExporter.ExportAllCorrectScoring(source.Options, source.Mark, GetResponseId(source.PublishId));

        context.Target.Scoring = exportResult.Scoring;
    }

    /// <summary>
    /// Appends ".Response" to the publish id, so "Q7" gives "Q7.Response". Options and scoring must
    /// both use this value.
    /// </summary>
    private static string GetResponseId(string publishId)
    {
        return $"{publishId}.Response";
    }
}
