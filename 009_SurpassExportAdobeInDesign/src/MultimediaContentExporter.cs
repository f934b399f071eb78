/*
 * Converts a sequence of text-and-media components into stem content blocks, for both stems and
 * answer option content. For each component, the HTML text is validated and converted first, and
 * then the media is validated and exported; every message is recorded on the context. The caller
 * chooses the media element type, so the same path produces stem media or option media.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.AdobeInDesign;

public sealed class MultimediaContentExporter : IMultimediaContentExporter
{
    private readonly IHtmlValidator _htmlValidator;
    private readonly IHtmlToStemContentConverter _htmlConverter;
    private readonly IMediaValidator _mediaValidator;
    private readonly IMediaStemExporter _mediaExporter;

    public MultimediaContentExporter(
        IHtmlValidator htmlValidator,
        IHtmlToStemContentConverter htmlConverter,
        IMediaValidator mediaValidator,
        IMediaStemExporter mediaStemExporter)
    {
        _htmlValidator = htmlValidator;
        _htmlConverter = htmlConverter;
        _mediaValidator = mediaValidator;
        _mediaExporter = mediaStemExporter;
    }

    public List<StemContent> Export<TMedia>(
        IEnumerable<MultimediaComponent> components,
        ExportContext ctx,
        bool addTrailingCarriageReturn = true)
        where TMedia : MediaXml, new()
    {
        var result = new List<StemContent>();
        var componentList = components.ToList();

        for (var i = 0; i < componentList.Count; i++)
        {
            var component = componentList[i];
            // Only the final component can lose its carriage return, and only when the caller
            // passes false: with three components and false, the first two text blocks end with
            // one and the third does not.
            var isLastOption = i == componentList.Count - 1;

            if (!string.IsNullOrEmpty(component.Text))
            {
                var addCarriageReturn = !isLastOption || addTrailingCarriageReturn;
                // A text error stops the whole loop, so this component's media and all later
                // components are not exported.
                if (!TryExportText(component.Text, ctx, result, addCarriageReturn))
                {
                    break;
                }
            }

            if (component.Media != null)
            {
                ExportMedia<TMedia>(component.Media, ctx, result);
            }
        }

        return result;
    }

    private bool TryExportText(
        string text,
        ExportContext ctx,
        List<StemContent> result,
        bool addTrailingCarriageReturn)
    {
        var errors = _htmlValidator.Validate(text).ToList();
        foreach (var error in errors)
        {
            ctx.Errors.Add(error);
        }
        
        // Warnings, such as the image notice, stay on the context but do not stop conversion.
        if (errors.Any(e => e.Level == ErrorLevel.Error))
        {
            return false;
        }

        var stemTexts = _htmlConverter.Convert(text, addTrailingCarriageReturn);
        foreach (var stemText in stemTexts)
        {
            result.Add(stemText);
        }
            
        return true;
    }

    private void ExportMedia<TMedia>(
        Media media,
        ExportContext ctx,
        List<StemContent> result)
        where TMedia : MediaXml, new()
    {
        var mediaErrors = _mediaValidator.Validate(media).ToList();
        foreach (var error in mediaErrors)
        {
            ctx.Errors.Add(error);
        }
            
        // Any message blocks the media, so unsupported files are skipped rather than referenced.
        if (mediaErrors.Any(e => e.Level is ErrorLevel.Warning or ErrorLevel.Error))
        {
            return;
        }

        var exportResult = _mediaExporter.Export<TMedia>(media, ctx.Settings);
        // The file entry goes into the context's assets so it is packaged alongside the XML that
        // references it.
        ctx.Assets.Add(exportResult.FileEntry);
        result.Add(exportResult.Model);
    }
}
