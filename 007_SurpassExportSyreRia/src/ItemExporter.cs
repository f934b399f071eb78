/*
 * Converts one source item, together with its item set when it has one, into a serialized ItemType
 * plus the reference-material items and files that must go with it. Export creates a fresh
 * ItemExportContext and runs a fixed sequence of steps. Each step reads the source and writes into
 * the context's shared Target structure, its ReferenceMaterials list and its Assets list. Only
 * after every step has run does BuildItem read the Target back to assemble the metadata, the
 * content flow and the optional split-view reference material. The virtual members let subclasses
 * change the step sequence or the content layout.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// The non-generic IItemExporter implementation lets callers pass a plain Item, which is checked
/// against TItem before use.
/// </summary>
public class ItemExporter<TItem, TTarget> : IItemExporter<TItem>, IItemExporter
    where TItem : Item
    where TTarget : ItemExportStructure, new()
{
    private readonly IMultimediaComponentExporter _multimediaComponentExporter;
    private readonly ISourceMaterialExporter _sourceMaterialExporter;
    private readonly IMediaExporter _mediaExporter;
    private readonly IEnemiesExporter _enemiesExporter;
    private readonly ITagsExporter _tagsExporter;
    private readonly IPacsimMediaExporter _pacsimExporter;
    /// <summary>
    /// Created here rather than injected, so each exporter instance owns its own reporting-groups
    /// exporter.
    /// </summary>
    private readonly ReportingGroupsMetadataExporter _reportingGroupsExporter;

    public ItemExporter(
        IMultimediaComponentExporter multimediaComponentExporter,
        ISourceMaterialExporter sourceMaterialExporter,
        IMediaExporter mediaExporter,
        IEnemiesExporter enemiesExporter,
        ITagsExporter tagsExporter,
        IPacsimMediaExporter pacsimExporter
    )
    {
        _multimediaComponentExporter = multimediaComponentExporter;
        _sourceMaterialExporter = sourceMaterialExporter;
        _mediaExporter = mediaExporter;
        _enemiesExporter = enemiesExporter;
        _tagsExporter = tagsExporter;
        _pacsimExporter = pacsimExporter;
        _reportingGroupsExporter = new ReportingGroupsMetadataExporter();
    }

    public virtual ItemExportResult Export(TItem item, ExportSettings settings)
    {
        var exportContext = new ItemExportContext<TItem, TTarget>(item, settings);
        // The export steps must finish before BuildItem runs, because BuildItem and the returned
        // lists read what the steps wrote into the context.
        Export(exportContext);

        return new ItemExportResult(
            Item: BuildItem(exportContext),
            SourceMaterials: exportContext.ReferenceMaterials,
            Medias: exportContext.Assets
        );
    }

    /// <summary>
    /// The step order fixes the order of Assets: source-material files first, then stem-component
    /// assets, then media or pacsim files. ReferenceMaterials likewise gets source-material items
    /// before pacsim items. The metadata steps write separate Target fields, so their relative
    /// order does not change the output.
    /// </summary>
    protected virtual void Export(ItemExportContext<TItem, TTarget> context)
    {
        ExportSourceMaterials(context);
        ExportStemComponents(context);
        ExportMedias(context);
        ExportEnemies(context);
        ExportReportingGroupsMetadata(context);
        ExportTags(context);
    }

    /// <summary>
    /// ReferenceMaterial is set only when ExportMediaAsPacsim added a reference, which happens only
    /// for pacsim items. Otherwise it stays null.
    /// </summary>
    protected virtual ItemType BuildItem(ItemExportContext<TItem, TTarget> context) =>
        new()
        {
            Ident = context.Source.PublishId,
            Title = context.Source.Name,
            Itemmetadata = BuildItemMetadata(context),
            ReferenceMaterial = context.Target.PacsimMedia.Any()
                ? BuildPacsimSplitView(context)
                : null,
            Presentation = new()
            {
                Flow = BuildContentArea(context),
            },
            Itemproc_Extension = BuildItemprocExtension(context),
        };

    /// <summary>
    /// Fills the new flow's own Flow list through the virtual overload, so subclasses can reorder
    /// or extend the content.
    /// </summary>
    private FlowType BuildContentArea(ItemExportContext<TItem, TTarget> context)
    {
        FlowType flow = new();
        BuildContentArea(context.Target, flow.Flow, context.ExportSettings);
        return flow;
    }

    /// <summary>
    /// The default layout is item-set stems, item-set media, the item's stems, source-material
    /// buttons, the item's media, and finally an empty paragraph if any button exists. Media
    /// entries are null when there were no media or when the pacsim path skipped them, so they are
    /// added only when set.
    /// </summary>
    protected virtual void BuildContentArea(
        TTarget target,
        List<FlowType> contentArea,
        ExportSettings settings
    )
    {
        contentArea.AddRange(target.ItemSet.StemComponents);
        if (target.ItemSet.Media != null)
        {
            contentArea.Add(target.ItemSet.Media);
        }

        contentArea.AddRange(target.StemComponents);
        contentArea.AddRange(target.SourceMaterials);

        if (target.Media != null)
        {
            contentArea.Add(target.Media);
        }

        if (target.SourceMaterials.Any())
        {
            contentArea.Add(BuildEmptyParagraph(settings));
        }
    }

    /// <summary>
    /// Exports the item-set stems before the item's own stems, each with its own KeepTextStyles
    /// flag. The item-set output goes to Target.ItemSet.
    /// </summary>
    private void ExportStemComponents(ItemExportContext<TItem, TTarget> context)
    {
        if (context.Source.ItemSet != null)
        {
            ExportStemComponents(
                stemComponents: context.Source.ItemSet.StemComponents,
                targetCollection: context.Target.ItemSet.StemComponents,
                assets: context.Assets,
                settings: context.ExportSettings,
                keepTextStyles: context.Source.ItemSet.KeepTextStyles
            );
        }

        ExportStemComponents(
            stemComponents: context.Source.StemComponents,
            targetCollection: context.Target.StemComponents,
            assets: context.Assets,
            settings: context.ExportSettings,
            keepTextStyles: context.Source.KeepTextStyles
        );
    }

    /// <summary>
    /// Groups the components by whether Media is set. Every component is exported through the
    /// multimedia exporter; its flow parts are collected and its files are added to the shared
    /// asset list.
    /// </summary>
    private void ExportStemComponents(
        IEnumerable<StemComponent> stemComponents,
        List<FlowType> targetCollection,
        List<FileEntry> assets,
        ExportSettings settings,
        bool keepTextStyles
    )
    {
        foreach (
            IEnumerable<StemComponent> stemComponentGroup in stemComponents.GroupAdjacent(
                stem => stem.Media != null
            )
        )
        {
            var flowCollection = new List<FlowType>();
            foreach (var stem in stemComponentGroup)
            {
                MultimediaComponentExportResult exportedValues = _multimediaComponentExporter.Export(
                    component: stem,
                    settings: settings,
                    keepTextStyles: keepTextStyles
                );
                flowCollection.AddRange(exportedValues.ComponentParts.Select(x => x.AsFlowType));
                assets.AddRange(exportedValues.Assets);
            }

            bool isHorizontalAlignment = settings.IsMediaHorizontallyAligned;
            // Each group is classified by its first member's Media, and a media group becomes one
            // wrapping flow oriented by IsMediaHorizontallyAligned. With adjacent runs as groups,
            // stems [text, image, image, text] give the first text's parts, one flow holding both
            // images' parts, then the last text's parts.
            if (stemComponentGroup.First().Media != null)
            {
                var multiComponentSlider = new FlowType
                {
                    Flow = flowCollection,
                    Orientation = isHorizontalAlignment
                        ? Render_SliderTypeOrientation.horizontal
                        : Render_SliderTypeOrientation.vertical,
                };
                targetCollection.Add(multiComponentSlider);
            }
            else
            {
                targetCollection.AddRange(flowCollection);
            }
        }
    }

    private void ExportSourceMaterials(ItemExportContext<TItem, TTarget> context)
    {
        TItem source = context.Source;
        // Union puts the item-set materials first and drops duplicates under Media's equality.
        // Without an item set, Distinct still drops repeats within the item's own list.
        IEnumerable<Media> sourceMaterials =
            source.ItemSet != null
                ? source.ItemSet.SourceMaterials.Union(source.SourceMaterials)
                : source.SourceMaterials.Distinct();

        foreach (Media media in sourceMaterials)
        {
            // Materials the exporter declines are skipped. Each accepted one adds a button to the
            // content, an item to ReferenceMaterials and its files to Assets.
            if (_sourceMaterialExporter.TryExport(media, context.ExportSettings, out var result))
            {
                context.Target.SourceMaterials.Add(result.Button);
                context.ReferenceMaterials.Add(result.Item);
                context.Assets.AddRange(result.Files);
            }
        }
    }

    /// <summary>
    /// Produces an empty-paragraph flow by running "&lt;p/&gt;" through HtmlExporter and taking the
    /// first HTML part. BuildContentArea appends it after the source-material buttons.
    /// </summary>
    private FlowType BuildEmptyParagraph(ExportSettings settings)
    {
        var htmlExporter = new HtmlExporter(settings, false);
        var exportionResult = htmlExporter.Export("<p/>");
        return exportionResult.Html.First().AsFlowType;
    }

    private void ExportMedias(ItemExportContext<TItem, TTarget> context)
    {
        TItem m_itemDefinition = context.Source;
        // Pacsim items bypass the inline media flows, so Target.Media and Target.ItemSet.Media are
        // left unassigned and all media go to the pacsim exporter.
        if (m_itemDefinition.IsPacsim)
        {
            ExportMediaAsPacsim(context);
            return;
        }

        if (m_itemDefinition.ItemSet != null)
        {
            context.Target.ItemSet.Media = ExportMedia(
                medias: m_itemDefinition.ItemSet.MediaItems,
                assets: context.Assets,
                settings: context.ExportSettings
            );
        }

        context.Target.Media = ExportMedia(
            medias: m_itemDefinition.MediaItems,
            assets: context.Assets,
            settings: context.ExportSettings
        );
    }

    /// <summary>
    /// Returns null for an empty list, so BuildContentArea adds nothing. If media exist but the
    /// exporter declines every one, it still returns a flow whose Flow list is empty.
    /// </summary>
    private FlowType ExportMedia(
        IEnumerable<Media> medias,
        List<FileEntry> assets,
        ExportSettings settings
    )
    {
        if (!medias.Any())
            return null;

        var mediaFlows = new List<FlowType>();
        foreach (Media media in medias)
        {
            if (_mediaExporter.TryExport(media, settings, out var result))
            {
                FlowType mediaFlow = WrapInFlow(result.Material);
                // Zoom scale factors are attached only when zoom is enabled and the file extension
                // is an image.
                if (settings.IsImageZoom && MediaHelper.IsImage(media.Metadata.FileExtension))
                {
                    mediaFlow.Scalefactors = ScalefactorGenerator.Generate();
                }

                mediaFlows.Add(mediaFlow);
                // Only media that exported successfully contribute a file to the asset list.
                assets.Add(result.File);
            }
        }

        return new FlowType
        {
            Flow = mediaFlows,
            Orientation = settings.IsMediaHorizontallyAligned
                ? Render_SliderTypeOrientation.horizontal
                : Render_SliderTypeOrientation.vertical,
        };
    }

    private void ExportMediaAsPacsim(ItemExportContext<TItem, TTarget> context)
    {
        TItem source = context.Source;
        // Item-set media come first, and Union removes media that appear in both lists.
        IEnumerable<Media> media =
            source.ItemSet == null
                ? source.MediaItems
                : source.ItemSet.MediaItems.Union(source.MediaItems);

        var exportResult = _pacsimExporter.Export(media, context.ExportSettings);
        // The content side references the thumbnails view only by its Ident. The view itself and
        // each media item go to ReferenceMaterials so they are exported alongside the item.
        var reference = new SyreriaItemreferenceType { Ident = exportResult.ThumbnailsView.Ident };
        context.Target.PacsimMedia.Add(reference);
        context.ReferenceMaterials.AddRange(exportResult.MediaItems);
        context.ReferenceMaterials.Add(exportResult.ThumbnailsView);
        context.Assets.AddRange(exportResult.Assets);
    }

    /// <summary>
    /// Builds the adjustable vertical split presentation that lists the pacsim references. The
    /// ratio is formatted with the invariant culture, so its decimal separator is a dot whatever
    /// the current culture.
    /// </summary>
    private static SyreriaReferencematerialType BuildPacsimSplitView(
        ItemExportContext<TItem, TTarget> context
    ) =>
        new()
        {
            SplitPresentation = new()
            {
                Allowadjustment = "true",
                Ratio =
                    FormattableString.Invariant($"{CalculateSplitViewRatio(context.ExportSettings.TargetViewWidth, context.ExportSettings.ThumbnailWidth)}"),
                Orientation = Render_SliderTypeOrientation.vertical,
            },
            ItemReference = context.Target.PacsimMedia.ToList(),
        };

    /// <summary>
    /// Adds 100 to the thumbnail width, divides by the view width and rounds to two decimals: a
    /// thumbnail width of 200 and a view width of 1000 give 300 / 1000 = 0.3. A view width of 0
    /// returns the fixed 0.17, which also avoids dividing by zero.
    /// </summary>
    private static double CalculateSplitViewRatio(int viewWidth, int thumbnailWidth)
    {
        bool viewWidthIsSet = viewWidth != 0;
        return viewWidthIsSet ? Math.Round((thumbnailWidth + 100) / (double)viewWidth, 2) : 0.17;
    }

    private void ExportEnemies(ItemExportContext<TItem, TTarget> context)
    {
        TItem m_itemDefinition = context.Source;
        // Here the item's own enemies come before the item set's, the reverse of the
        // source-material and media order. Union drops duplicates.
        IEnumerable<EnemyItem> enemies =
            m_itemDefinition.ItemSet == null
                ? m_itemDefinition.EnemyItems
                : m_itemDefinition.EnemyItems.Union(m_itemDefinition.ItemSet.EnemyItems);

        // With no enemies, Target.Enemies is left untouched, and BuildItemMetadata only appends it
        // when it is not null.
        if (!enemies.Any())
        {
            return;
        }

        QtimetadatafieldType metadata = _enemiesExporter.Export(enemies);
        context.Target.Enemies = metadata;
    }

    private void ExportTags(ItemExportContext<TItem, TTarget> context)
    {
        TItem m_itemDefinition = context.Source;
        // The tag and reporting-group steps both use this same combined, duplicate-free list of
        // the item's and the item set's tag groups.
        IEnumerable<TagGroup> tagGroups =
            m_itemDefinition.ItemSet == null
                ? m_itemDefinition.TagGroups
                : m_itemDefinition.TagGroups.Union(m_itemDefinition.ItemSet.TagGroups);

        if (!tagGroups.Any())
        {
            return;
        }

        IEnumerable<QtimetadatafieldType> tagsMetadata = _tagsExporter.Export(
            tagGroups,
            context.ExportSettings
        );

        // Tags are appended rather than replaced, so Target.Tags collects every field the tags
        // exporter returns.
        context.Target.Tags.AddRange(tagsMetadata);
    }

    private void ExportReportingGroupsMetadata(ItemExportContext<TItem, TTarget> context)
    {
        TItem m_itemDefinition = context.Source;
        IEnumerable<TagGroup> tagGroups =
            m_itemDefinition.ItemSet == null
                ? m_itemDefinition.TagGroups
                : m_itemDefinition.TagGroups.Union(m_itemDefinition.ItemSet.TagGroups);

        if (!tagGroups.Any())
        {
            return;
        }

        // Reporting groups are stored only when TryExport succeeds for the configured groups.
        // Otherwise Target.ReportingGroups keeps its value.
        if (
            _reportingGroupsExporter.TryExport(
                tagGroups,
                context.ExportSettings.Reporting.Groups,
                out QtimetadatafieldType reportingGroupsMetadata
            )
        )
        {
            context.Target.ReportingGroups = reportingGroupsMetadata;
        }
    }

    /// <summary>
    /// Collects the tag fields, then the enemies and reporting-groups fields when they are set. It
    /// merges list-valued fields that share a label and returns null instead of an empty metadata
    /// block.
    /// </summary>
    private static ItemmetadataType BuildItemMetadata(ItemExportContext<TItem, TTarget> context)
    {
        TTarget target = context.Target;
        IEnumerable<QtimetadatafieldType> metadata = target.Tags.AsEnumerable<QtimetadatafieldType>();

        if (target.Enemies != null)
        {
            metadata = metadata.Append(target.Enemies);
        }

        if (target.ReportingGroups != null)
        {
            metadata = metadata.Append(target.ReportingGroups);
        }

        // metadata is a lazy chain, so both Any and the spread below enumerate it again from the
        // target's fields.
        metadata = MergeMetadata(metadata);
        if (!metadata.Any())
        {
            return null;
        }

        return new ItemmetadataType
        {
            Qtimetadata =
            {
                new QtimetadataType { Qtimetadatafield = [.. metadata] },
            },
        };
    }

    /// <summary>
    /// Grupuje metadane po nazwie i łączy wartości metadanych o tej samej nazwie.
    /// </summary>
    private static IEnumerable<QtimetadatafieldType> MergeMetadata(
        IEnumerable<QtimetadatafieldType> fields
    )
    {
        // Fields without a list pass through unchanged and come first, so fields of that kind with
        // the same label are never merged. List fields are grouped by Fieldlabel and their entries
        // concatenated and de-duplicated: two "Subject" fields holding [A, B] and [B, C] become
        // one "Subject" field holding [A, B, C]. Only the label and the entries are carried into
        // the merged field.
        return fields
                .Where(x => x.Fieldentry.SyreriaList == null)
                .Concat(
                    fields
                        .Where(x => x.Fieldentry.SyreriaList != null)
                        .GroupBy(metadata => metadata.Fieldlabel)
                        .Select(group => new QtimetadatafieldType
                        {
                            Fieldlabel = group.Key,
                            Fieldentry = new()
                            {
                                SyreriaList = new()
                                {
                                    EvsanorEntryField = group
                                        .SelectMany(
                                            metadata => metadata.Fieldentry.SyreriaList.EvsanorEntryField
                                        )
                                        .Distinct()
                                        .ToList(),
                                },
                            },
                        })
                );
    }

    /// <summary>
    /// Copies only the source's IsScored flag into the item control extension.
    /// </summary>
    private static Itemproc_ExtensionType BuildItemprocExtension(
        ItemExportContext<TItem, TTarget> context
    ) => new() { SyreriaItemControl = new() { Scored = context.Source.IsScored } };

    /// <summary>
    /// Any item that is not a TItem raises ArgumentException naming both types. A matching item
    /// goes through the virtual typed Export, so overrides apply here too.
    /// </summary>
    ItemExportResult IItemExporter.Export(Item item, ExportSettings settings)
    {
        if (item is not TItem typedItem)
        {
            throw new ArgumentException(
                $"Invalid item type: {item.GetType()}. Expected: {typeof(TItem)}"
            );
        }

        return Export(typedItem, settings);
    }

    /// <summary>
    /// The collection initializer adds the material to the FlowType's existing Material collection
    /// instead of assigning a new one.
    /// </summary>
    private static FlowType WrapInFlow(MaterialType material) => new() { Material = { material } };
}
