/*
 * Common export path for a single item. It fills the context's target with the id, a sequence
 * number, the name, the type and the stem. It then validates and exports the item's own media and
 * hands over to the subclass's ExportSpecific hook. Subclasses supply the type key and the hook,
 * and the hook is skipped when the context already holds errors.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.AdobeInDesign;

public abstract class ItemExporter<TItem> : IItemExporter<TItem> where TItem : Item
{
    private readonly IStemExporter _stemExporter;
    private readonly IMediaStemExporter _mediaExporter;
    private readonly IMediaValidator _mediaValidator;

    protected abstract ItemTypeKey TypeKey { get; }

    protected abstract void ExportSpecific(ExportContext ctx, TItem item);

    /// <summary>
    /// Page types listed here get no question number and do not advance the counter.
    /// </summary>
    private readonly ItemTypeKey[] _infoTypeKeys =
    [
        ItemTypeKey.IntroductionPage,
        ItemTypeKey.InformationPage,
        ItemTypeKey.FinishPage
    ];

    protected ItemExporter(IStemExporter stemExporter, IMediaStemExporter mediaExporter, IMediaValidator mediaValidator)
    {
        _stemExporter = stemExporter;
        _mediaExporter = mediaExporter;
        _mediaValidator = mediaValidator;
    }

    public BaseItemXml Export(Item item, ExportContext ctx) => Export((TItem)item, ctx);

    public BaseItemXml Export(TItem item, ExportContext ctx)
    {
        ctx.Target.Id = item.PublishId;

        // A numbered item takes the current value before the counter advances: with the counter at
        // 1, the first question gets "1. " and the next gets "2. ".
        if (!_infoTypeKeys.Contains(TypeKey))
        {
            ctx.Target.Number = ctx.SequenceCounter.CurrentFormatted;
            ctx.SequenceCounter.Next();
        }

        ctx.Target.Name = item.Name;
        ctx.Target.Type = TypeKey.ToString();
        ctx.Target.Stem = _stemExporter.Export(item.StemComponents, ctx);

        foreach (var media in item.MediaItems)
        {
            var mediaErrors = _mediaValidator.Validate(media).ToList();
            // Any message from the media validator, even a warning, suppresses that media file, so
            // it is neither referenced nor packaged.
            if (mediaErrors.Any())
            {
                foreach (var error in mediaErrors)
                {
                    ctx.Errors.Add(error);
                }

                continue;
            }

            var exportResult = _mediaExporter.Export<ItemMediaXml>(media, ctx.Settings);
            ctx.Target.MediaImages.Add(exportResult.Model);
            ctx.Assets.Add(exportResult.FileEntry);
        }

        // Returning here skips ExportSpecific, so answer options and additional page text are not
        // added once errors exist.
        if (ctx.HasErrors())
        {
            return ctx.Target;
        }

        ExportSpecific(ctx, item);
        return ctx.Target;
    }
}
