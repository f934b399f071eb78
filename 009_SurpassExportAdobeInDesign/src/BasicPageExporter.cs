/*
 * Shared exporter for plain pages such as introduction, information and finish pages. After the
 * common stem and media export, it appends the page's additional HTML text to the stem already
 * built, when the page carries additional info.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.AdobeInDesign;

public abstract class BasicPageExporter<TItem>(IStemExporter stemExporter, IMediaStemExporter mediaExporter, IMediaValidator mediaValidator) : ItemExporter<TItem>(stemExporter, mediaExporter, mediaValidator) where TItem : BasicPage
{
    private readonly IStemExporter _stemExporter = stemExporter;

    protected override void ExportSpecific(ExportContext ctx, TItem item)
    {
        if (item is IHasAdditionalInfo hasAdditionalInfo)
        {
            ExportAdditionalInfo(ctx, hasAdditionalInfo);
        }
    }

    protected virtual void ExportAdditionalInfo(ExportContext ctx, IHasAdditionalInfo item)
    {
        // Blank or whitespace-only text adds nothing, so the stem stays as the common export made
        // it.
        if (string.IsNullOrWhiteSpace(item.AdditionalHtmlText))
        {
            return ;
        }

        var component = new StemComponent
        {
            Text = item.AdditionalHtmlText
        };

        // The text goes through the same stem exporter, so it is validated and converted like the
        // main stem; its content is then appended after the existing stem blocks.
        var stem = _stemExporter.Export([component], ctx);
        ctx.Target.Stem.Content.AddRange(stem.Content);
    }
}
