/*
 * Exports an item set by building its own XML node, taking shared supporting content from the
 * first child item, and exporting each child through the exporter the factory returns for it. Each
 * child runs in a fresh context with its own error list but the parent's sequence counter, so
 * numbering continues across the set. Successful children are added together with their assets and
 * sub-reports. Every child, whether it succeeded or failed, gets a sub-report on the parent
 * context.
 */
using Surpass.Export.AdobeInDesign.DependencyInjection;

namespace Surpass.Export.AdobeInDesign;

public class ItemSetExporter(IItemExporterFactory exporterFactory, IStemExporter stemExporter) : IItemExporter<ItemSet>
{
    private readonly IItemExporterFactory _exporterFactory = exporterFactory;
    private readonly IStemExporter _stemExporter = stemExporter;

    public BaseItemXml Export(Item item, ExportContext ctx) => Export((ItemSet)item, ctx);
    
    public BaseItemXml Export(ItemSet itemSet, ExportContext ctx)
    {
        var itemSetXml = new ItemSetXml
        {
            Id = itemSet.PublishId,
            Name = itemSet.Name
        };

        // Only the first child's supporting content becomes the set's shared content; an empty
        // set, or one whose converted content is empty, gets no sharedContent element.
        var firstItem = itemSet.Items.FirstOrDefault();
        if (firstItem != null && firstItem.SupportingContent.Any())
        {
            var stemXml = _stemExporter.Export(firstItem.SupportingContent, ctx);
            if (stemXml.Content.Any())
            {
                itemSetXml.SharedContent = new()
                {
                    Content = stemXml.Content
                };
            }
        }

        foreach (var item in itemSet.Items)
        {
            try
            {
                var childExporter = _exporterFactory.GetExporter(item);

                var childErrors = new List<ErrorMessage>();
                // Because the counter is shared, a child that fails after being numbered still
                // uses up its number.
                var childCtx = new ExportContext(childErrors, ctx.SequenceCounter);
                
                // A child may itself be an item set, which recurses through this exporter with the
                // child context.
                var childResult = childExporter.Export(item, childCtx);
                    
                if(!childCtx.HasErrors())
                {
                    itemSetXml.Items.Add(childResult);
                    ctx.Assets.AddRange(childCtx.Assets);
                    ctx.SubReports.AddRange(childCtx.SubReports);
                }

                // The report lists the child's errors, including any warnings from a child that
                // was still added.
                ctx.SubReports.Add(new(item.PublishId, childErrors));
            }
            catch (ExporterNotFoundException)
            {
                // A child whose type has no exporter is reported and skipped while the remaining
                // children continue.
                var error =
                    new ErrorMessage(ErrorLevel.Error, "Item type is not supported.");
                ctx.SubReports.Add(new(item.PublishId, [error]));
            }
            catch (Exception)
            {
                // Any other exception is also contained to its child, so one failure never aborts
                // the whole set.
                var error =
                    new ErrorMessage(ErrorLevel.Error, "An unexpected error occurred during export.");
                ctx.SubReports.Add(new(item.PublishId, [error]));
            }
        }

        // Checks every sub-report on the context, including those merged from nested sets.
        if (ctx.SubReports.Any(r => !r.IsSuccess))
        {
            ctx.Errors.Add(new(ErrorLevel.Warning, "Item Set: some items failed to export."));
        }

        return itemSetXml;
    }
}
