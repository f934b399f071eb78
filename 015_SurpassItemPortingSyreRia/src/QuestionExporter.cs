/*
 * Adds assistive-media handling on top of the generic item exporter for question types. Export
 * runs the base export first and then tries to export the question's assistive media. On success
 * it stores the media wrapped in a flow on the target and records its file as an asset. When the
 * content area is built, that flow is placed before whatever the base class adds.
 */
using Surpass.ItemPorting.SyreRia.Serialization;
using System.Collections.Generic;

namespace Surpass.ItemPorting.SyreRia
{
    public class QuestionExporter<TItem, TTarget> : ItemExporter<TItem, TTarget>
        where TItem : Question
        where TTarget : QuestionExportStructure, new()
    {
        private readonly IMediaExporter _mediaExporter;

        public QuestionExporter(
            IMultimediaComponentExporter multimediaComponentExporter,
            ISourceMaterialExporter sourceMaterialExporter,
            IMediaExporter mediaExporter,
            IEnemiesExporter enemiesExporter,
            ITagsExporter tagsExporter,
            IPacsimMediaExporter pacsimMediaExporter)
            : base(multimediaComponentExporter, sourceMaterialExporter, mediaExporter, enemiesExporter, tagsExporter, pacsimMediaExporter)
        {
            _mediaExporter = mediaExporter;
        }

        protected override void Export(ItemExportContext<TItem, TTarget> context)
        {
            base.Export(context);

            ExportAssistiveMedia(context);
        }

        private void ExportAssistiveMedia(ItemExportContext<TItem, TTarget> context)
        {
            // The type pattern also skips a null AssistiveMedia. If TryExport fails, neither the
            // target nor the assets change.
            if (context.Source.AssistiveMedia is AssistiveMedia media && _mediaExporter.TryExport(media, context.Source.Id, context.ExportSettings, out var result))
            {
                context.Target.AssistiveMedia = WrapInFlow(result.Material);
                context.Assets.Add(result.File);
            }
        }

        protected override void BuildContentArea(TTarget target, List<FlowType> contentArea, ExportSettings settings)
        {
            // Adding before the base call puts the media at the front of the content area.
            if (target.AssistiveMedia != null)
            {
                contentArea.Add(target.AssistiveMedia);
            }

            base.BuildContentArea(target, contentArea, settings);
        }

        private static FlowType WrapInFlow(MaterialType material) => new()
        {
            Material = { material }
        };
    }
}
