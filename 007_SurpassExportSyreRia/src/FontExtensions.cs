/*
 * Cleans up font elements in an HTML document: top-level text is wrapped in font elements, and
 * every font element can be visited with a caller-supplied action. Attribute helpers either strip
 * all attributes or keep only bgcolor, color, face and size. A size that is not a plain number is
 * rewritten in points through HtmlSizeConverter, or removed when it cannot be converted.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static class FontExtensions
{
    public static void WrapRootTextNodesWithFont(this HtmlDocument htmlDoc)
    {
        // Only direct text children of the document node are wrapped; the array snapshot keeps the
        // replacements from changing the collection being iterated.
        var rootTextNodes = htmlDoc.DocumentNode.ChildNodes.Where(x => x.NodeType == HtmlNodeType.Text).ToArray();
        foreach(var textNode in rootTextNodes)
        {
            var font = htmlDoc.CreateElement("font");
            // The font takes the text node's place first, and the text node is then moved inside
            // it.
            htmlDoc.DocumentNode.ReplaceChild(font, textNode);
            font.AppendChild(textNode);
        }
    }

    public static void ForEachFont(this HtmlDocument htmlDoc, Action<HtmlNode> process)
    {
        // ToList snapshots the matches so the action may change or remove fonts.
        htmlDoc.SelectNodesOrEmpty("//font").ToList().ForEach(process);
    }

    public static void RemoveAllFontAttributes(this HtmlNode font)
    {
        font.Attributes.RemoveAll();
    }

    public static void RemoveUnsupportedFontAttributes(this HtmlNode font)
    {
        font.Attributes.Remove(x => !x.IsSupportedAttribute());
    }

    public static void TryToConvertFontSizeOrRemoveAttribute(this HtmlNode font)
    {
        var sizeAttribute = font.Attributes["size"];
        // A plain number such as "3" is left as is; "16px" becomes "12", and a value such as
        // "large" is removed.
        if (sizeAttribute is not null && !double.TryParse(sizeAttribute.Value, out _))
        {
            if (HtmlSizeConverter.TryConvertToPoints(sizeAttribute.Value, out var sizePt))
            {
                sizeAttribute.Value = FormattableString.Invariant($"{sizePt}");
                return;
            }

            font.Attributes.Remove(sizeAttribute);
        }
    }

    private static bool IsSupportedAttribute(this HtmlAttribute attribute)
        => attribute.Name switch
        {
            "bgcolor" or "color" or "face" or "size" => true,
            _ => false
        };
}
