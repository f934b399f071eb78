/*
 * Copies paragraph layout from an HTML paragraph onto a flow: horizontal alignment, margins as an
 * inset, and first-line indent. Each value is written to both the AsFlow_MatType and the
 * AsFlowType views of the flow so the two stay in step. The paragraph's align attribute and inline
 * style attribute are parsed with generated regular expressions. A value that is missing or can't
 * be used leaves the flow unchanged.
 */
using System.Text.RegularExpressions;
using System.Xml;

using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public static partial class FlowExtensions
{
    public static Flow ApplyParagraphStyles(this Flow flow, XmlNode paragraph)
    {
        flow.SetHalignAttribute(paragraph);
        flow.SetInsetAttribute(paragraph);
        flow.SetFirstlineindentAttribute(paragraph);
        return flow;
    }

    /// <summary>
    /// An align value outside the allowed set is dropped rather than copied over.
    /// </summary>
    private static void SetHalignAttribute(this Flow flow, XmlNode paragraph)
    {
        if (!paragraph.TryGetAttribute("align", out var align) || !IsAllowedHalignValue(align.Value))
            return;

        flow.AsFlow_MatType.Halign = align.Value;
        flow.AsFlowType.Halign = align.Value;
    }

    private static void SetFirstlineindentAttribute(this Flow flow, XmlNode paragraph)
    {
        if (!paragraph.TryGetAttribute("style", out var style)) return;
        // For example, style "text-indent: 24pt;" captures "24pt". The flow only gets an indent
        // when the conversion to characters succeeds and gives a positive size.
        var strTextIndent = TextIndentPattern().Match(style.Value).Groups[1].Value.Trim();
        if (strTextIndent is not null &&
            HtmlSizeConverter.TryConvertToCharacters(strTextIndent, out var textIndentSize) &&
            textIndentSize > 0)
        {
            flow.AsFlow_MatType.FirstlineIndent = textIndentSize.ToString();
            flow.AsFlowType.FirstlineIndent = textIndentSize.ToString();
        }
    }

    private static void SetInsetAttribute(this Flow flow, XmlNode paragraph)
    {
        // The non-short-circuit | runs all four lookups, so every margin variable is assigned. The
        // inset is written if at least one margin parsed.
        if (paragraph.TryGetAttribute("style", out var style) &&
            (TryGetMarginValue(MarginRightPattern(), style, out var marginRight) |
            TryGetMarginValue(MarginLeftPattern(), style, out var marginLeft) |
            TryGetMarginValue(MarginBottomPattern(), style, out var marginBottom) |
            TryGetMarginValue(MarginTopPattern(), style, out var marginTop)))
        {
            // Order is top, left, bottom, right. For example, style "margin-left: 12pt" gives "0,
            // 12, 0, 0", because a side that fails to parse leaves its variable at 0.
            var inset = $"{marginTop}, {marginLeft}, {marginBottom}, {marginRight}";
            flow.AsFlow_MatType.Inset = inset;
            flow.AsFlowType.Inset = inset;
        }
    }

    static bool TryGetMarginValue(Regex pattern, XmlAttribute style, out double marginValue)
    {
        // A property missing from the style yields an empty capture, which then fails to parse
        // below.
        var rawMarginValue = pattern.Match(style.Value).Groups[1].Value.Trim();
        if (rawMarginValue is null)
        {
            marginValue = 0;
            return false;
        }

        var ptSizePattern = PtSizePattern();
        // Only a number followed by "pt" is accepted. The number part goes through
        // double.TryParse, which sets marginValue to 0 when it fails.
        return double.TryParse(ptSizePattern.Match(rawMarginValue).Groups[1].Value.Trim(), out marginValue);
    }

    private static bool IsAllowedHalignValue(string value)
        => value is "leading" or "trailing" or "left" or "right" or "center" or "middle";

    /// <summary>
    /// Matches the property at the start of the style or after whitespace. It captures the value up
    /// to the next semicolon or the end of the text.
    /// </summary>
    [GeneratedRegex(@"(?:^|\s)text-indent:\s?([-\w\s.,]+)(?:;|$)")]
    private static partial Regex TextIndentPattern();

    [GeneratedRegex(@"(?:^|\s)margin-right:\s?([-\w\s.,]+)(?:;|$)")]
    private static partial Regex MarginRightPattern();

    [GeneratedRegex(@"(?:^|\s)margin-left:\s?([-\w\s.,]+)(?:;|$)")]
    private static partial Regex MarginLeftPattern();

    [GeneratedRegex(@"(?:^|\s)margin-bottom:\s?([-\w\s.,]+)(?:;|$)")]
    private static partial Regex MarginBottomPattern();

    [GeneratedRegex(@"(?:^|\s)margin-top:\s?([-\w\s.,]+)(?:;|$)")]
    private static partial Regex MarginTopPattern();

    [GeneratedRegex(@"([\d.]+)(?:pt)")]
    private static partial Regex PtSizePattern();

    /// <summary>
    /// The same scale-factors object is set on both views of the flow.
    /// </summary>
    public static void AddScalefactors(this Flow flow, SyreRiaScalefactorsType scales)
    {
        flow.AsFlowType.Scalefactors = scales;
        flow.AsFlow_MatType.Scalefactors = scales;
    }
}
