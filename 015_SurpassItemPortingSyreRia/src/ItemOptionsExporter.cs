/*
 * Turns a list of item options into a choice response structure, plus the media and component
 * files it references. Export may reorder the options, then wraps them in a shared context and
 * runs two passes. The export pass fills each option's target slots and asset list through the
 * media and multimedia component exporters. The build pass only reads those slots to assemble one
 * flow label per option, so it must come second. Assets are merged into the shared list in option
 * order.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Provides functionality for exporting the item options for selected item type(Multiple Choice Question) as an XML structure.
/// </summary>
public class ItemOptionsExporter : IItemOptionsExporter
{
    private readonly IMediaExporter _mediaExporter;
    private readonly IMultimediaComponentExporter _multimediaComponentExporter;

    /// <summary>
    /// Initializes a new instance of the <see cref="ItemOptionsExporter"/> class.
    /// </summary>
    /// <param name="mediaExporter">The AssistiveMediaExporter instance.</param>
    /// <param name="multimediaComponentExporter">The MultimediaComponentExporter instance.</param>
    public ItemOptionsExporter(IMediaExporter mediaExporter, IMultimediaComponentExporter multimediaComponentExporter)
    {
        _mediaExporter = mediaExporter;
        _multimediaComponentExporter = multimediaComponentExporter;
    }

    /// <summary>
    /// Generates the XML structure for selected item type(Multiple Choice Question).
    /// </summary>
    /// <param name="itemId">The item Id to identify export activities</param>
    /// <param name="responseId">The response Id that is in the XML.</param>
    /// <param name="options">The list of item options.</param>
    /// <param name="settings">Export item options settings. (i.e. Randomise and Adding Labels)</param>
    /// <param name="exportSettings">Context info relative to the package being generated</param>
    /// <param name="keepTextStyles">Whether text styles are kept when exporting the answer columns.</param>
    /// <returns>The item options structure and the assets associated with it.</returns>
    public ItemOptionsExportResult Export(long itemId, string responseId, IEnumerable<ItemOption> options,
        ItemOptionsExportSettings settings, ExportSettings exportSettings, bool keepTextStyles)
    {
        if (settings.ExclusiveOptionEnabled)
        {
            // OrderBy is stable and false sorts before true, so exclusive options move to the end
            // and the rest keep their order; for example [A exclusive, B, C] becomes [B, C, A].
            // Letter idents follow this order, because indexes are assigned after sorting.
            options = options.OrderBy(x => x.ExclusiveOption);
        }

        var context = new ItemOptionsExportContext(itemId, responseId, options, settings, exportSettings, keepTextStyles);

        // Must run before BuildItemOptions, which reads the Target slots filled here.
        ExportItemOptions(context);

        return new ItemOptionsExportResult(BuildItemOptions(context), context.Assets);
    }

    private void ExportItemOptions(ItemOptionsExportContext context)
    {
        foreach (var option in context.ItemOptions)
        {
            ExportItemOption(option);
            // An option's assets are merged only after that option is fully exported, which keeps
            // the shared list in option order.
            context.Assets.AddRange(option.Assets);
        }
    }

    /// <summary>
    /// Labels follow the order of context.ItemOptions, so they reflect any exclusive reordering
    /// done in Export.
    /// </summary>
    private static Response_LidType BuildItemOptions(ItemOptionsExportContext context) =>
        new()
        {
            Ident = context.ResponseId,
            Render_Choice = new Render_ChoiceType
            {
                Flow_Label = context.ItemOptions.Select(BuildItemOption).ToList(),
                Maxnumber = context.Settings.MaxSelections.ToString(),
                Shuffle = context.Settings.Randomise ? Render_ChoiceTypeShuffle.Yes : Render_ChoiceTypeShuffle.No
            },
            Rcardinality = context.Settings.IsMultipleCardinality
                ? Response_LidTypeRcardinality.Multiple
                : Response_LidTypeRcardinality.Single
        };

    private void ExportItemOption(ItemOptionExportContext context)
    {
        // Each step writes its own slot of Target, so BuildItemOption sets the final order of
        // parts, not this call order.
        ExportAssistiveMedia(context);
        ExportLabel(context);
        ExportAnswerColumns(context);
    }

    private static Flow_LabelType BuildItemOption(ItemOptionExportContext context) =>
        new()
        {
            Response_Label =
            {
                new Response_LabelType
                {
                    // Letters come from the zero-based position after any sorting, not from the
                    // option's original position.
                    Ident = ItemOptionIdentGenerator.GetLettersIdent(context.OptionIndex),
                    Flow_Mat =
                    {
                        new Flow_MatType
                        {
                            // Media, label and columns are joined in that order, and null slots
                            // from missing media or label are dropped.
                            Orientation = Render_SliderTypeOrientation.horizontal,
                            Flow_Mat = Concat(context.Target.AssistiveMedia, context.Target.Label, context.Target.Columns).Where(x => x != null).ToList()
                        }
                    },
                    Rshuffle = context.Settings.ExclusiveOptionEnabled && context.ItemOption.ExclusiveOption
                        ? Response_LabelTypeRshuffle.No
                        : Response_LabelTypeRshuffle.Yes
                }
            }
        };

    private void ExportAssistiveMedia(ItemOptionExportContext context)
    {
        // Media is attached only when present and TryExport succeeds; otherwise the slot stays
        // null and is filtered out when labels are built.
        if (context.ItemOption.AssistiveMedia is { } media &&
            _mediaExporter.TryExport(media, context.ItemId, context.ExportSettings, out var assistiveMedia))
        {
            context.Target.AssistiveMedia = WrapInFlow(assistiveMedia.Material);

            context.Assets.Add(assistiveMedia.File);
        }
    }

    private static void ExportLabel(ItemOptionExportContext context)
    {
        // The label is skipped when labels are disabled or the option has none; an empty string
        // still produces a plain-text label.
        if (!context.Settings.AddLabels || context.ItemOption.Label == null)
        {
            return;
        }

        var text = new MattextType
        {
            Value = context.ItemOption.Label,
            Texttype = "text/plain"
        };

        context.Target.Label = WrapInFlow(text);
    }

    private void ExportAnswerColumns(ItemOptionExportContext context)
    {
        if (!context.ItemOption.AnswerColumns.Any())
        {
            // A blank text flow means an option with no columns still gets one column entry.
            context.Target.Columns.Add(EmptyFlow());
            return;
        }

        foreach (var column in context.ItemOption.AnswerColumns)
        {
            var result = _multimediaComponentExporter.Export(column, context.ExportSettings, context.KeepTextStyles);
            // Each column becomes its own nested flow of component parts, and its assets go into
            // the option's list.
            context.Target.Columns.Add(new Flow_MatType {Flow_Mat = result.ComponentParts.Select(x => x.AsFlow_MatType).ToList()});
            context.Assets.AddRange(result.Assets);
        }
    }

    /// <summary>
    /// Puts a single material into a new flow.
    /// </summary>
    private static Flow_MatType WrapInFlow(MaterialType material) =>
        new()
        {
            Material =
            {
                material
            }
        };

    /// <summary>
    /// Wraps the text in a material first, then in a flow, matching the shape used for media.
    /// </summary>
    private static Flow_MatType WrapInFlow(MattextType text) =>
        WrapInFlow(new MaterialType
        {
            Matcontent =
            {
                text
            }
        });

    /// <summary>
    /// Built like a label but with no text value.
    /// </summary>
    private static Flow_MatType EmptyFlow() => WrapInFlow(new MattextType());

    /// <summary>
    /// Yields item1, then item2, then rest, even when the first two are null; the caller filters
    /// out nulls.
    /// </summary>
    private static IEnumerable<T> Concat<T>(T item1, T item2, IEnumerable<T> rest) => rest.Prepend(item2).Prepend(item1);
}
