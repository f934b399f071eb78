/*
 * Rewrites every span element in an HTML document into a font element. The tree is walked
 * depth-first, so nested spans are converted before the span that holds them. Each replacement is
 * built from a clone of the span: the clone's children move into a new font node. The font-size,
 * font-family and color declarations in the span's inline style become size, face and color
 * attributes. Other style content and all other span attributes are dropped.
 */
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
        // Children are copied with ToArray because converting a child span swaps it out of this
        // same collection while the loop runs.
        foreach (var childNode in node.ChildNodes.ToArray()) TransformSpansToFonts(childNode);

        if (node.Name == "span")
        {
            var newNode = TransformToFont(node);
            node.ParentNode.ReplaceChild(newNode, node);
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
        var styleAttribute = sourceTag.Attributes.FirstOrDefault(x => x.Name == "style");
        if (styleAttribute is null) return;

        font.ApplyFontSize(styleAttribute);
        font.ApplyFontFamily(styleAttribute);
        font.ApplyFontColor(styleAttribute);
    }

    private static void ApplyFontColor(this HtmlNode font, HtmlAttribute style)
    {
        var colorMatch = FontColorStylePattern().Match(style.Value);
        if (colorMatch.Success)
        {
            font.SetAttributeValue("color", colorMatch.Groups[1].Value);
        }
    }

    private static void ApplyFontSize(this HtmlNode font, HtmlAttribute style)
    {
        var sizeMatch = FontSizeStylePattern().Match(style.Value);

        // The size is kept only if HtmlSizeConverter can turn the captured text into points. It is
        // then rounded with Math.Round's default to-even midpoint rule, so 12.5 points becomes
        // "12".
        if (sizeMatch.Success && HtmlSizeConverter.TryConvertToPoints(sizeMatch.Groups[1].Value, out var points))
        {
            font.SetAttributeValue("size", $"{Math.Round(points)}");
        }
    }

    private static void ApplyFontFamily(this HtmlNode font, HtmlAttribute style)
    {
        var familyMatch = FontFamilyStylePattern().Match(style.Value);
        if (familyMatch.Success)
        {
            font.SetAttributeValue("face", familyMatch.Groups[1].Value);
        }
    }

    /// <summary>
    /// Each pattern needs the property name at the start of the style or right after whitespace, so
    /// "background-color:" is not read as color. The value must end at a semicolon or at the end of
    /// the string.
    /// </summary>
    [GeneratedRegex(@"(?:^|\s)font-family:\s?([\-\w\s.,]+)(?:;|$)")]
    private static partial Regex FontFamilyStylePattern();

    [GeneratedRegex(@"(?:^|\s)font-size:\s?([\w\s.,]+)(?:;|$)")]
    private static partial Regex FontSizeStylePattern();

    [GeneratedRegex(@"(?:^|\s)color:\s?([\#\-\w\s.,]+)(?:;|$)")]
    private static partial Regex FontColorStylePattern();
}
