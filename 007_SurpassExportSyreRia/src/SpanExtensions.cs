/*
 * Replaces each span element with a font element, turning the font-size, font-family and color
 * properties of its inline style into size, face and color attributes. Other span attributes are
 * not carried over. The walk is post-order, so nested spans are already fonts when their parent is
 * cloned and converted.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static partial class SpanExtensions
{
    public static void TransformSpansToFonts(this HtmlDocument htmlDoc)
    {
        TransformSpansToFonts(htmlDoc.DocumentNode);
    }

    private static void TransformSpansToFonts(HtmlNode node)
    {
        // ToArray snapshots the children because replacing a span changes the child collection
        // during the loop.
        foreach (var child in node.ChildNodes.ToArray())
        {
            TransformSpansToFonts(child);
        }

        if (node.Name == "span")
        {
            var fontNode = TransformToFont(node);
            node.ParentNode.ReplaceChild(fontNode, node);
        }
    }

    private static HtmlNode TransformToFont(this HtmlNode span)
    {
        span = span.Clone();
        var font = HtmlNode.CreateNode("<font/>");
        font.AppendChildren(span.ChildNodes);

        font.ApplyStyleFrom(span);

        return font;
    }

    private static void ApplyStyleFrom(this HtmlNode font, HtmlNode sourceTag)
    {
        var style = sourceTag.Attributes.FirstOrDefault(x => x.Name == "style");
        if (style == null)
        {
            return;
        }

        font.ApplyFontSize(style);
        font.ApplyFontFamily(style);
        font.ApplyFontColor(style);
    }

    private static void ApplyFontColor(this HtmlNode font, HtmlAttribute style)
    {
        var match = FontColorStylePattern().Match(style.Value);
        if (match.Success)
        {
            font.SetAttributeValue("color", match.Groups[1].Value);
        }
    }

    private static void ApplyFontSize(this HtmlNode font, HtmlAttribute style)
    {
        // The size is rounded with Math.Round's default ties-to-even rule, so a converted 10.5 is
        // written as "10".
        var match = FontSizeStylePattern().Match(style.Value);
        if (!match.Success || !HtmlSizeConverter.TryConvertToPoints(match.Groups[1].Value, out var size))
        {
            return;
        }

        font.SetAttributeValue("size", $"{Math.Round(size)}");
    }

    private static void ApplyFontFamily(this HtmlNode font, HtmlAttribute style)
    {
        var match = FontFamilyStylePattern().Match(style.Value);
        if (match.Success)
        {
            font.SetAttributeValue("face", match.Groups[1].Value);
        }
    }

    /// <summary>
    /// The (?:^|\s) prefix means the property must start the style or follow whitespace. For
    /// example, "background-color: red" does not match the color pattern, and "a;color:red" does
    /// not match either. Quoted family names such as 'Arial' do not match, so no face is set.
    /// </summary>
    [GeneratedRegex("(?:^|\\s)font-family:\\s?([\\-\\w\\s.,]+)(?:;|$)")]
    private static partial Regex FontFamilyStylePattern();

    [GeneratedRegex("(?:^|\\s)font-size:\\s?([\\w\\s.,]+)(?:;|$)")]
    private static partial Regex FontSizeStylePattern();

    [GeneratedRegex("(?:^|\\s)color:\\s?([\\#\\-\\w\\s.,]+)(?:;|$)")]
    private static partial Regex FontColorStylePattern();
}
