/*
 * Serves as the base export for option-choice questions: subclasses supply how options and scoring
 * are produced, and this class fixes their order and placement. Export runs the shared export,
 * then ExportOptions, then ExportScoring, and these store their results on the target.
 * BuildContentArea appends the options response, wrapped in its own flow, after the base content.
 * BuildItem appends the scoring to the item's processing list.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public abstract class ItemOptionsQuestionExporter<TItem, TTarget> : QuestionExporter<TItem, TTarget>
    where TItem : OptionsChoiceQuestion
    where TTarget : ItemOptionsQuestionExportStructure, new()
{
    protected abstract void ExportOptions(ItemExportContext<TItem, TTarget> context);
    protected abstract void ExportScoring(ItemExportContext<TItem, TTarget> context);

    public ItemOptionsQuestionExporter(IMultimediaComponentExporter multimediaComponentExporter, ISourceMaterialExporter sourceMaterialExporter, IMediaExporter mediaExporter, IEnemiesExporter enemiesExporter, ITagsExporter tagsExporter, IPacsimMediaExporter pacsimMediaExporter) : base(multimediaComponentExporter, sourceMaterialExporter, mediaExporter, enemiesExporter, tagsExporter, pacsimMediaExporter)
    {
    }

    protected override void Export(ItemExportContext<TItem, TTarget> context)
    {
        base.Export(context);
        ExportOptions(context);
        ExportScoring(context);
    }

    protected override ItemType BuildItem(ItemExportContext<TItem, TTarget> context)
    {
        ItemType ret = base.BuildItem(context);
        // This reads whatever ExportScoring stored; if that was never set, the empty default from
        // the structure is added.
        ret.Resprocessing.Add(context.Target.Scoring);
        return ret;
    }

    protected override void BuildContentArea(TTarget target, List<FlowType> contentArea, ExportSettings settings)
    {
        base.BuildContentArea(target, contentArea, settings);
        contentArea.Add(WrapInFlow(target.Options));
    }

    private static FlowType WrapInFlow(Response_LidType response)
    {
        return new FlowType
        {
            Response_Lid =
            {
                response
            }
        };
    }
}
