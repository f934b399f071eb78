/*
 * Exports a basic page through the shared item pipeline with image zoom turned off. It then
 * appends any additional info as extra stem components and collects that info's assets with the
 * item's other assets.
 */
namespace Surpass.Export.SyreRia
{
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
            IAdditionalInfoExporter additionalInfoExporter) :
            base(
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
            // The with expression makes a changed copy, so the caller's settings keep their own
            // IsImageZoom value and only this export sees it off.
            settings = settings with { IsImageZoom = false };
            return base.Export(item, settings);
        }

        protected override void Export(ItemExportContext<TItem, ItemExportStructure> context)
        {
            // Base export runs first so the additional info lands after the stem components it has
            // already added.
            base.Export(context);
            ExportAdditionalInfo(context);
        }

        private void ExportAdditionalInfo(ItemExportContext<TItem, ItemExportStructure> context)
        {
            // Pages that do not implement IHasAdditionalInfo export with no extra parts.
            if (context.Source is not IHasAdditionalInfo source)
                return;

            var result = _additionalInfoExporter.Export(source, context.ExportSettings, context.Source.KeepTextStyles);
            context.Target.StemComponents.AddRange(result.InfoParts);
            context.Assets.AddRange(result.Assets);
        }
    }
}
