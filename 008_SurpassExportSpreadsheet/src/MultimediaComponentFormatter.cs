/*
 * Builds HTML paragraphs from multimedia components, at most one per component. Each component
 * uses the first of text, media or MathML that is present. Text goes through the embedded media
 * normalizer, media becomes an img tag via the other formatter, and MathML is used as is. Both
 * formatters record media metadata in storage as a side effect.
 */
using System.Text;

namespace Surpass.Export.Spreadsheet;

public class MultimediaComponentFormatter : IMultimediaComponentFormatter
{
    private readonly INotEmbeddedMediaFormatter _notEmbeddedMediaFormatter;
    private readonly IEmbeddedMediaNormalizer _embeddedMediaNormalizer;

    public MultimediaComponentFormatter(INotEmbeddedMediaFormatter notEmbeddedMediaFormatter,
        IEmbeddedMediaNormalizer embeddedMediaNormalizer)
    {
        _notEmbeddedMediaFormatter = notEmbeddedMediaFormatter;
        _embeddedMediaNormalizer = embeddedMediaNormalizer;
    }

    public string Format(params MultimediaComponent[] media)
    {
        StringBuilder result = new();

        foreach (MultimediaComponent component in media)
        {
            // A component with text set ignores its media and MathML.
            if (!string.IsNullOrEmpty(component.Text))
            {
                string normalizedContent =
                    _embeddedMediaNormalizer.NormalizeAndSaveEmbeddedMedia(component.Text);
                WrapIntoParagraph(result, normalizedContent);
            }
            else if (component.Media != null)
            {
                string? mediaPath = _notEmbeddedMediaFormatter.Format(component.Media);
                if (!string.IsNullOrWhiteSpace(mediaPath))
                {
                    result.Append(StringCreator.WrapIntoParagraph(mediaPath));
                }
            }
            else if (!string.IsNullOrEmpty(component.MathMl))
            {
                WrapIntoParagraph(result, component.MathMl);
            }
        }

        return result.ToString();
    }

    /// <summary>
    /// Content that already starts with &lt;p&gt; and ends with &lt;/p&gt; is appended as is;
    /// anything else is wrapped, so "abc" becomes "&lt;p&gt;abc&lt;/p&gt;".
    /// </summary>
    private static void WrapIntoParagraph(StringBuilder result, string str)
    {
        if (str.StartsWith("<p>") && str.EndsWith("</p>"))
        {
            result.Append(str);
            return;
        }

        result.Append(StringCreator.WrapIntoParagraph(str));
    }
}
