/*
 * Exports a hotspot question by adding a hotspot response and its scoring to the shared question
 * export. Export fills the target structure: the response exporter supplies the hotspot response
 * and its asset files, and the scoring exporter supplies the processing rules. BuildContentArea
 * appends the hotspot flow after the base content, and BuildItem appends the scoring to the item's
 * processing list. Both therefore read what Export stored on the target.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class HotspotQuestionExporter : QuestionExporter<HotspotQuestion, HotspotQuestionStructure>
{
    /// <summary>
    /// The response ident and the scoring condition are both built as PublishId plus this suffix,
    /// so the scoring refers to the same response.
    /// </summary>
    private const string ResponseSuffix = ".Response";

    private readonly IHotspotResponseExporter _responseExporter;
    private readonly IHotspotScoringExporter _scoringExporter;


    public HotspotQuestionExporter(IMultimediaComponentExporter multimediaComponentExporter,
        ISourceMaterialExporter sourceMaterialExporter, IMediaExporter mediaExporter, IEnemiesExporter enemiesExporter,
        ITagsExporter tagsExporter, IPacsimMediaExporter pacsimMediaExporter,
        IHotspotResponseExporter responseExporter, IHotspotScoringExporter scoringExporter) : base(
        multimediaComponentExporter, sourceMaterialExporter, mediaExporter, enemiesExporter, tagsExporter, pacsimMediaExporter)
    {
        _responseExporter = responseExporter;
        _scoringExporter = scoringExporter;
    }

    protected override void Export(ItemExportContext<HotspotQuestion, HotspotQuestionStructure> context)
    {
        base.Export(context);
        ExportResponse(context);
        ExportScoring(context);
    }

    protected override ItemType BuildItem(ItemExportContext<HotspotQuestion, HotspotQuestionStructure> context)
    {
        ItemType ret = base.BuildItem(context);
        // If this runs before ExportScoring, the empty default from HotspotQuestionStructure is
        // added instead.
        ret.Resprocessing.Add(context.Target.Scoring);
        return ret;
    }

    protected override void BuildContentArea(HotspotQuestionStructure target, List<FlowType> contentArea,
        ExportSettings settings)
    {
        base.BuildContentArea(target, contentArea, settings);
        contentArea.Add(target.Hotspot);
    }

    private void ExportResponse(ItemExportContext<HotspotQuestion, HotspotQuestionStructure> context)
    {
        HotspotResponseExportResult exportResult = _responseExporter.Export(context.Source, context.ExportSettings,
            ResponseSuffix);

        // The background image and the .hsp file are added to the package assets.
        context.Assets.AddRange(exportResult.Files);
        context.Target.Hotspot = new FlowType
        {
            Halign = "center",
            Response_Lid =
            {
                exportResult.HotspotResponse
            }
        };
    }

    private void ExportScoring(ItemExportContext<HotspotQuestion, HotspotQuestionStructure> context)
    {
        ResprocessingType scoringSetup = _scoringExporter.Export(context.Source, ResponseSuffix);
        context.Target.Scoring = scoringSetup;
    }
}
