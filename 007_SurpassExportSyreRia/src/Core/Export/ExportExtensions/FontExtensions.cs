/*
 * Helpers that wrap top-level text in font elements, visit every font element and trim or convert
 * its attributes.
 */
using System.Xml.Linq;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static class FontExtensions
{
    /// <summary>
    /// ToArray snapshots the children, since each ReplaceChild changes the collection being walked;
    /// ReplaceChild detaches the text node before it is appended into the new font.
    /// </summary>
    public static void WrapRootTextNodesWithFont(this HtmlDocument htmlDoc)
    {
        foreach (var textNode in htmlDoc.DocumentNode.ChildNodes.Where(x => x.NodeType == HtmlNodeType.Text).ToArray())
        {
            var fontNode = htmlDoc.CreateElement("font");
            htmlDoc.DocumentNode.ReplaceChild(fontNode, textNode);
            fontNode.AppendChild(textNode);
        }
    }

    /// <summary>
    /// The list snapshot lets process remove or replace font nodes during the walk.
    /// </summary>
    public static void ForEachFont(this HtmlDocument htmlDoc, Action<HtmlNode> process) =>
        htmlDoc.SelectNodesOrEmpty("//font").ToList().ForEach(process);

    public static void RemoveAllFontAttributes(this HtmlNode font) => font.Attributes.RemoveAll();

    public static void RemoveUnsupportedFontAttributes(this HtmlNode font) =>
        font.Attributes.Remove(x => !x.IsSupportedAttribute());

    /// <summary>
    /// A plain number such as 3 is kept unchanged. A value with a known unit becomes points, so
    /// 16px becomes 12. An unrecognized unit, such as 50%, removes the attribute.
    /// </summary>
    public static void TryToConvertFontSizeOrRemoveAttribute(this HtmlNode font)
    {
        var fontSizeAttribute = font.Attributes["size"];
        if (fontSizeAttribute != null && !double.TryParse(fontSizeAttribute.Value, out _))
        {
            if (HtmlSizeConverter.TryConvertToPoints(fontSizeAttribute.Value, out var sizePt))
            {
                fontSizeAttribute.Value = $"{sizePt}";
            }
            else
            {
                // Remove if can not recognize unit type in font size value
                font.Attributes.Remove(fontSizeAttribute);
            }
        }
    }

    private static bool IsSupportedAttribute(this HtmlAttribute attribute) => attribute.Name
        is "bgcolor"
        or "color"
        or "face"
        or "size";
}
