/*
 * Extends the general item exporter with a question's assistive media. Export runs the base export
 * first and then exports the assistive media. On success, the media's material is stored on the
 * target wrapped in a flow, and its file is added to the context's assets. BuildContentArea reads
 * that stored flow and puts it ahead of the content the base class adds. If the question has no
 * assistive media, or the media exporter reports failure, nothing is stored, no asset is added and
 * no error is raised.
 */
using System.Collections.Generic;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Exporter for <see cref="QuestionExportStructure"/>.
/// Since <see cref="QuestionExportStructure"/> comes
/// from <see cref="ItemExportStructure"/> we must
/// include the logic from <see cref="ItemExporter"/> and add
/// the logic for <see cref="QuestionExportStructure"/>
/// </summary>
public class QuestionExporter<TItem, TTarget> : ItemExporter<TItem, TTarget> where TItem : Question
    where TTarget : QuestionExportStructure, new()
{
    private readonly IMediaExporter _mediaExporter;

    public QuestionExporter(IMultimediaComponentExporter multimediaComponentExporter,
        ISourceMaterialExporter sourceMaterialExporter,
        IMediaExporter mediaExporter,
        IEnemiesExporter enemiesExporter,
        ITagsExporter tagsExporter,
        IPacsimMediaExporter pacsimMediaExporter) :
        base(multimediaComponentExporter, sourceMaterialExporter, mediaExporter, enemiesExporter, tagsExporter,
            pacsimMediaExporter)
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
        var assistiveMedia = context.Source.AssistiveMedia;

        if (assistiveMedia is null)
        {
            return;
        }

        // The result is read only after TryExport returns true, which is why the null-forgiving
        // operator is used on it below.
        var assistiveMediaExported = _mediaExporter.TryExport(assistiveMedia, context.Source.Id,
            context.ExportSettings, out var assistiveMediaExportResult);
        if (!assistiveMediaExported)
        {
            return;
        }

        context.Target.AssistiveMedia = WrapInFlow(assistiveMediaExportResult!.Material);
        context.Assets.Add(assistiveMediaExportResult.File);
    }

    /// <summary>
    /// Adds nothing extra when AssistiveMedia is null, and then leaves the rest of the content area
    /// to the base class.
    /// </summary>
    protected override void BuildContentArea(TTarget target, List<FlowType> contentArea, ExportSettings settings)
    {
        // Add assistive media before everything else
        if (target.AssistiveMedia is not null)
        {
            contentArea.Add(target.AssistiveMedia);
        }

        base.BuildContentArea(target, contentArea, settings);
    }

    /// <summary>
    /// Builds a flow that holds only the given material, because the content area is a list of
    /// flows.
    /// </summary>
    private static FlowType WrapInFlow(MaterialType material)
    {
        return new FlowType
        {
            Material = { material }
        };
    }
}
