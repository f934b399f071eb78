/*
 * Exports basic pages like any other item, with image zoom turned off. Pages that also carry extra
 * info get its flows added after the standard stem content, and its image files added to the
 * item's assets.
 */
using Surpass.Common.SurpassApi;


namespace Surpass.Export.SyreRia;

public class BasicPageExporter<TItem> : ItemExporter<TItem, ItemExportStructure>
    where TItem : BasicPage
{
    private readonly IAdditionalInfoExporter _additionalInfoExporter;

    public BasicPageExporter(
        IMultimediaComponentExporter multimediaComponentExporter,
        ISourceMaterialExporter sourceMaterialExporter,
        IMediaExporter mediaExporter,
        IEnemiesExporter enemiesExporter,
        ITagsExporter tagsExporter,
        IPacsimMediaExporter pacsimMediaExporter,
        IAdditionalInfoExporter additionalInfoExporter)
        : base(
            multimediaComponentExporter,
            sourceMaterialExporter,
            mediaExporter,
            enemiesExporter,
            tagsExporter,
            pacsimMediaExporter)
    {
        _additionalInfoExporter = additionalInfoExporter;
    }

    public override ItemExportResult Export(TItem item, ExportSettings settings)
    {
        // The with-expression makes a modified copy of the settings, so the caller's object keeps
        // its own IsImageZoom value.
        settings = settings with { IsImageZoom = false };
        return base.Export(item, settings);
    }

    protected override void Export(ItemExportContext<TItem, ItemExportStructure> context)
    {
        // The base export runs first, so the extra-info parts are appended after whatever stem
        // components it has already added.
        base.Export(context);
        ExportAdditionalInfo(context);
    }

    private void ExportAdditionalInfo(ItemExportContext<TItem, ItemExportStructure> context)
    {
        // Sources that don't implement IHasAdditionalInfo are left as the base exporter produced
        // them.
        if (context.Source is not IHasAdditionalInfo additionalInfoSource)
            return;

        var additionalInfoExportResult = _additionalInfoExporter.Export(
            additionalInfoSource,
            context.ExportSettings,
            context.Source.KeepTextStyles);
        context.Target.StemComponents.AddRange(additionalInfoExportResult.InfoParts);
        context.Assets.AddRange(additionalInfoExportResult.Assets);
    }
}
