/*
 * Converts one source item into an exported item, together with the reference-material items and
 * file assets it needs. Export creates a fresh context for each call, holding the source, the
 * settings, an empty target structure and the lists of assets and reference materials. A fixed
 * sequence of export steps fills that context through the injected sub-exporters, and most steps
 * merge the item set's content with the item's own. BuildItem then reads only the filled target
 * and the source, so it must run after every step. The two context lists are returned as they are,
 * in the order the steps appended to them.
 */
using HtmlAgilityPack;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.SyreRia
{
    /// <summary>
    /// Intermediate holder that the export steps fill and BuildItem reads. Nullable members stay
    /// null when there was nothing to export, and null members are left out of the built item.
    /// </summary>
    public class ItemExportStructure
    {
        /// <summary>
        /// Item-set content is kept apart from the item's own content so that BuildContentArea can
        /// place it first.
        /// </summary>
        public ItemSetExportStructure ItemSet { get; } = new();

        public FlowType? Media { get; set; }

        public List<FlowType> StemComponents { get; } = [];

        public List<FlowType> SourceMaterials { get; } = [];

        public List<QtimetadatafieldType> Tags { get; } = [];

        /// <summary>
        /// Stays null when the item and its set have no enemy items, so no enemies field reaches
        /// the metadata.
        /// </summary>
        public QtimetadatafieldType? Enemies { get; set; }

        public QtimetadatafieldType? ReportingGroups { get; set; }

        /// <summary>
        /// Holds the reference to the thumbnails view. A non-empty list is what makes BuildItem
        /// emit a split-view reference material.
        /// </summary>
        public List<SyreriaItemreferenceType> PacsimMedia { get; } = [];
    }

    public class ItemSetExportStructure
    {
        public FlowType? Media { get; set; }

        public List<FlowType> StemComponents { get; } = [];
    }

    /// <summary>
    /// One context is created for each Export call. Target comes from the new() constraint, and
    /// Assets and ReferenceMaterials are shared, append-only lists that every step writes to.
    /// </summary>
    public class ItemExportContext<TItem, TTarget>(TItem source, ExportSettings settings)
        where TItem : Item
        where TTarget : new()
    {
        public TItem Source => source;

        public TTarget Target { get; } = new();

        public List<FileEntry> Assets { get; } = [];

        public List<ItemType> ReferenceMaterials { get; } = [];

        public ExportSettings ExportSettings { get; } = settings;
    }

    /// <summary>
    /// Subclasses can override Export, BuildItem or BuildContentArea to add steps or change the
    /// layout. TTarget may be a subclass of ItemExportStructure that carries extra parts.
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
        /// Unlike the other collaborators, this exporter is not injected but created in the
        /// constructor.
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
            ItemExportContext<TItem, TTarget> context = new(item, settings);
            Export(context);

            // The SourceMaterials slot of the result receives every reference material, including
            // the pacsim media items and the thumbnails view, not only source materials.
            return new ItemExportResult(BuildItem(context), context.ReferenceMaterials, context.Assets);
        }

        /// <summary>
        /// The step order sets the order of Assets and ReferenceMaterials. Source-material items
        /// and files come first, followed by stem assets and then media.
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
        /// ReferenceMaterial is set only on the pacsim path, because only ExportMediaAsPacsim adds
        /// to PacsimMedia.
        /// </summary>
        protected virtual ItemType BuildItem(ItemExportContext<TItem, TTarget> context)
        {
            return new ItemType
            {
                Ident = context.Source.PublishId,
                Title = context.Source.Name,
                Itemmetadata = BuildItemMetadata(context),
                ReferenceMaterial = context.Target.PacsimMedia.Any() ? BuildPacsimSplitView(context) : null,
                Presentation = new PresentationType
                {
                    Flow = BuildContentArea(context),
                },
                Itemproc_Extension = BuildItemprocExtension(context),
            };
        }

        /// <summary>
        /// Wraps the whole content area in a single outer FlowType, with the parts as its Flow
        /// children.
        /// </summary>
        private FlowType BuildContentArea(ItemExportContext<TItem, TTarget> context)
        {
            FlowType item = new();
            BuildContentArea(context.Target, item.Flow, context.ExportSettings);
            return item;
        }

        /// <summary>
        /// Builds the content area of the item, consisting of the item set's stem components, the item set's media, the stem components, the source materials and the media.
        /// </summary>
        protected virtual void BuildContentArea(TTarget target, List<FlowType> contentArea, ExportSettings settings)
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

            // The trailing empty paragraph comes after the media and is added only when at least
            // one source material was exported.
            if (target.SourceMaterials.Any())
            {
                contentArea.Add(BuildEmptyParagraph(settings));
            }
        }

        private void ExportStemComponents(ItemExportContext<TItem, TTarget> context)
        {
            // Item-set stems are exported first, each set with its own KeepTextStyles flag rather
            // than the item's.
            if (context.Source.ItemSet != null)
            {
                ExportStemComponents(context.Source.ItemSet.StemComponents, context.Target.ItemSet.StemComponents, context.Assets, context.ExportSettings, context.Source.ItemSet.KeepTextStyles);
            }
            ExportStemComponents(context.Source.StemComponents, context.Target.StemComponents, context.Assets, context.ExportSettings, context.Source.KeepTextStyles);
        }

        private void ExportStemComponents(IEnumerable<StemComponent> stemComponents, List<FlowType> targetCollection, List<FileEntry> assets, ExportSettings settings, bool keepTextStyles)
        {
            // Stems are grouped on whether they have media, and each group is then handled by the
            // key of its first stem.
            foreach (IEnumerable<StemComponent> stemGroup in stemComponents.GroupAdjacent(stem => stem.Media != null))
            {
                List<FlowType> componentParts = [];
                foreach (StemComponent stem in stemGroup)
                {
                    MultimediaComponentExportResult result = _multimediaComponentExporter.Export(stem, settings, keepTextStyles);
                    // One stem can yield several component parts, and its assets go straight into
                    // the shared asset list.
                    componentParts.AddRange(result.ComponentParts.Select(x => x.AsFlowType));
                    assets.AddRange(result.Assets);
                }

                // A media group becomes one nested FlowType whose orientation comes from the
                // settings. A text group's parts are added flat, with no container.
                if (stemGroup.First().Media != null)
                {
                    FlowType item = new FlowType
                    {
                        Flow = componentParts,
                        Orientation = settings.IsMediaHorizontallyAligned ? Render_SliderTypeOrientation.horizontal : Render_SliderTypeOrientation.vertical,
                    };
                    targetCollection.Add(item);
                }
                else
                {
                    targetCollection.AddRange(componentParts);
                }
            }
        }

        private void ExportSourceMaterials(ItemExportContext<TItem, TTarget> context)
        {
            TItem source = context.Source;
            // Union removes duplicates across the item set and the item, with item-set materials
            // first. Distinct does the same when there is no set. Both rely on the default
            // equality of Media.
            IEnumerable<Media> sourceMaterials = source.ItemSet != null ?
                source.ItemSet.SourceMaterials.Union(source.SourceMaterials) :
                source.SourceMaterials.Distinct();

            foreach (Media sourceMaterial in sourceMaterials)
            {
                // When TryExport fails, the material is skipped entirely: no button, no reference
                // item and no files.
                if (_sourceMaterialExporter.TryExport(sourceMaterial, context.ExportSettings, out SourceMaterialExportResult? export))
                {
                    context.Target.SourceMaterials.Add(export.Button);
                    context.ReferenceMaterials.Add(export.Item);
                    context.Assets.AddRange(export.Files);
                }
            }
        }

        private FlowType BuildEmptyParagraph(ExportSettings settings)
        {
            HtmlExporter exporter = new(settings, false);

            // A bare paragraph is exported through HtmlExporter, and only the first resulting HTML
            // part is used.
            return exporter.Export("<p/>").Html.First().AsFlowType;
        }

        private void ExportMedias(ItemExportContext<TItem, TTarget> context)
        {
            // The pacsim path returns early, so Target.Media and ItemSet.Media stay null and the
            // content area gets no inline media.
            if (context.Source.IsPacsim)
            {
                ExportMediaAsPacsim(context);
                return;
            }

            if (context.Source.ItemSet != null)
            {
                context.Target.ItemSet.Media = ExportMedia(context.Source.ItemSet.MediaItems, context.Assets, context.ExportSettings);
            }
            context.Target.Media = ExportMedia(context.Source.MediaItems, context.Assets, context.ExportSettings);
        }

        private FlowType? ExportMedia(IEnumerable<Media> medias, List<FileEntry> assets, ExportSettings settings)
        {
            // Returning null for no media keeps an empty container out of the content area. If
            // media exist but every TryExport fails, a container with an empty Flow is still
            // returned.
            if (!medias.Any())
            {
                return null;
            }

            List<FlowType> mediaContents = [];
            foreach (Media media in medias)
            {
                if (_mediaExporter.TryExport(media, settings, out MediaExportResult? export))
                {
                    FlowType flowContainer = WrapInFlow(export.Material);
                    // Scale factors are attached only when image zoom is on and the file extension
                    // counts as an image.
                    if (settings.IsImageZoom && MediaHelper.IsImage(media.Metadata.FileExtension))
                    {
                        flowContainer.Scalefactors = ScalefactorGenerator.Generate();
                    }

                    mediaContents.Add(flowContainer);
                    assets.Add(export.File);
                }
            }

            return new FlowType
            {
                Flow = mediaContents,
                Orientation = settings.IsMediaHorizontallyAligned ? Render_SliderTypeOrientation.horizontal : Render_SliderTypeOrientation.vertical,
            };
        }

        private void ExportMediaAsPacsim(ItemExportContext<TItem, TTarget> context)
        {
            TItem source = context.Source;
            // Item-set media come first here and duplicates are dropped by Union.
            IEnumerable<Media> mediaItems = source.ItemSet == null ?
                source.MediaItems :
                source.ItemSet.MediaItems.Union(source.MediaItems);

            // All media go through the pacsim exporter in one call, and the target keeps only a
            // reference to the resulting thumbnails view.
            PacsimMediaExportResult result = _pacsimExporter.Export(mediaItems, context.ExportSettings);
            SyreriaItemreferenceType thumbnails = new SyreriaItemreferenceType
            {
                Ident = result.ThumbnailsView.Ident,
            };

            context.Target.PacsimMedia.Add(thumbnails);

            // The individual media items are added before the thumbnails view, which is the last
            // reference material appended.
            context.ReferenceMaterials.AddRange(result.MediaItems);
            context.ReferenceMaterials.Add(result.ThumbnailsView);

            context.Assets.AddRange(result.Assets);
        }

        private static SyreriaReferencematerialType BuildPacsimSplitView(ItemExportContext<TItem, TTarget> context)
        {
            SyreriaReferencematerialType scrollbox = new SyreriaReferencematerialType
            {
                SplitPresentation = new SyreriaSplitPresentationType
                {
                    Allowadjustment = "true",
                    Ratio = CalculateSplitViewRatio(context.ExportSettings.TargetViewWidth, context.ExportSettings.ThumbnailWidth).ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Orientation = Render_SliderTypeOrientation.vertical,
                },
                ItemReference = context.Target.PacsimMedia.ToList(),
            };
            return scrollbox;
        }

        /// <summary>
        /// The ratio is thumbnail width plus 100, divided by the view width and rounded to two
        /// places. For example, 1280 and 150 give 250/1280 = 0.195, which rounds to 0.2. A zero
        /// view width would divide by zero, so 0.17 is used instead.
        /// </summary>
        private static double CalculateSplitViewRatio(int viewWidth, int thumbnailWidth) =>
            viewWidth == 0 ?
                0.17 :
                Math.Round((thumbnailWidth + 100) / (double)viewWidth, 2);

        private void ExportEnemies(ItemExportContext<TItem, TTarget> context)
        {           
            TItem source = context.Source;
            // Here the item's enemies come before the set's, the reverse of the media order. Union
            // drops duplicates.
            IEnumerable<EnemyItem> items = source.ItemSet == null ?
                source.EnemyItems :
                source.EnemyItems.Union(source.ItemSet.EnemyItems);

            // With nothing to export, Enemies stays null and the exporter is not called.
            if (!items.Any())
            {
                return;
            }

            QtimetadatafieldType metadata = _enemiesExporter.Export(items);
            context.Target.Enemies = metadata;
        }

        private void ExportTags(ItemExportContext<TItem, TTarget> context)
        {
            TItem source = context.Source;
            IEnumerable<TagGroup> tags = source.ItemSet == null ?
                source.TagGroups :
                source.TagGroups.Union(source.ItemSet.TagGroups);

            if (!tags.Any())
            {
                return;
            }

            // The tags exporter can return several metadata fields, and all of them are appended.
            IEnumerable<QtimetadatafieldType> metadata = _tagsExporter.Export(tags, context.ExportSettings);
            context.Target.Tags.AddRange(metadata);
        }

        private void ExportReportingGroupsMetadata(ItemExportContext<TItem, TTarget> context)
        {
            TItem source = context.Source;
            // This builds the same union of tag groups as ExportTags, and the reporting groups
            // configured in the settings decide what TryExport produces.
            IEnumerable<TagGroup> tags = source.ItemSet == null ?
                source.TagGroups :
                source.TagGroups.Union(source.ItemSet.TagGroups);

            // The Any check short-circuits, so TryExport is never called with an empty set of
            // tags. When it fails, ReportingGroups stays null.
            if (tags.Any() && _reportingGroupsExporter.TryExport(tags, context.ExportSettings.Reporting.Groups, out QtimetadatafieldType? metadata))
            {
                context.Target.ReportingGroups = metadata;
            }
        }

        private static ItemmetadataType? BuildItemMetadata(ItemExportContext<TItem, TTarget> context)
        {
            TTarget target = context.Target;
            // The fields are collected in order: tags first, then enemies, then reporting groups,
            // before they are merged.
            IEnumerable<QtimetadatafieldType> metadataFields = target.Tags.AsEnumerable();

            if (target.Enemies != null)
            {
                metadataFields = metadataFields.Append(target.Enemies);
            }
            if (target.ReportingGroups != null)
            {
                metadataFields = metadataFields.Append(target.ReportingGroups);
            }

            metadataFields = MergeMetadata(metadataFields);

            // Returning null leaves Itemmetadata unset instead of emitting an empty metadata
            // block.
            if (!metadataFields.Any())
            {
                return null;
            }

            return new ItemmetadataType
            {
                Qtimetadata =
                {
                    new QtimetadataType
                    {
                        Qtimetadatafield = metadataFields.ToList()
                    }
                }
            };
        }

        /// <summary>
        /// Fields without a list pass through unchanged. List fields that share a Fieldlabel
        /// collapse into one field with distinct entries. For example, label A with entries [1,2]
        /// and label A with [2,3] become one A with [1,2,3]. Unlisted fields come first, and merged
        /// groups follow in first-seen label order.
        /// </summary>
        private static IEnumerable<QtimetadatafieldType> MergeMetadata(IEnumerable<QtimetadatafieldType> fields)
        {
            IEnumerable<QtimetadatafieldType> nonGroupedFields = fields.Where(x => x.Fieldentry.SyreriaList == null);

            IEnumerable<QtimetadatafieldType> groupedFields = fields
                .Where(x => x.Fieldentry.SyreriaList != null)
                .GroupBy(metadata => metadata.Fieldlabel)
                .Select(group => new QtimetadatafieldType
                {
                    Fieldlabel = group.Key!,
                    Fieldentry = new QtimetadatafieldentryType
                    {
                        SyreriaList = new SyreriaListType
                        {
                            EvsanorEntryField = group.SelectMany(metadata => metadata.Fieldentry.SyreriaList!.EvsanorEntryField)
                                .Distinct()
                                .ToList()
                        },
                    },
                });

            return nonGroupedFields.Concat(groupedFields);
        }

        /// <summary>
        /// Only the source's IsScored flag is carried into the item-processing extension.
        /// </summary>
        private static Itemproc_ExtensionType BuildItemprocExtension(ItemExportContext<TItem, TTarget> context) => new Itemproc_ExtensionType
        {
            SyreriaItemControl = new SyreriaItemControlType
            {
                Scored = context.Source.IsScored,
            },
        };

        /// <summary>
        /// The non-generic entry point accepts only TItem instances and throws ArgumentException
        /// naming both the actual and the expected type.
        /// </summary>
        ItemExportResult IItemExporter.Export(Item item, ExportSettings settings) =>
            item is not TItem typedItem ?
                throw new ArgumentException($"Invalid item type: {item.GetType()}. Expected: {typeof(TItem)}") :
                Export(typedItem, settings);

        /// <summary>
        /// A single material is wrapped in a FlowType so that media can sit in the same Flow lists
        /// as the other content.
        /// </summary>
        private static FlowType WrapInFlow(MaterialType material) => new FlowType { Material = { material } };
    }

    /// <summary>
    /// Exported item with resources.
    /// </summary>
    /// <param name="Item">Item being exported.</param>
    /// <param name="SourceMaterials">Source material export results.</param>
    /// <param name="Medias">Media export results.</param>
    public record ItemExportResult(ItemType Item, IEnumerable<ItemType> SourceMaterials, IEnumerable<FileEntry> Medias);
}
