/*
 * Copies paragraph formatting from an HTML paragraph node onto a serialized flow. The align
 * attribute becomes halign, a text-indent style becomes a first-line indent in characters, and
 * point-sized margins become an inset. Every setter writes the same value to both the
 * AsFlow_MatType and AsFlowType views of the flow, and each leaves the flow untouched when its
 * attribute or style is missing. AddScalefactors follows the same two-view rule.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using Serialization = Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia
{
    public static partial class FlowExtensions
    {
        public static Serialization.Flow ApplyParagraphStyles(this Serialization.Flow flow, XmlNode paragraph)
        {
            flow.SetHalignAttribute(paragraph);
            flow.SetInsetAttribute(paragraph);
            flow.SetFirstlineindentAttribute(paragraph);
            return flow;
        }

        private static void SetHalignAttribute(this Serialization.Flow flow, XmlNode paragraph)
        {
            // Matching is exact and case-sensitive, so an align such as Center or justify is
            // ignored.
            if (!paragraph.TryGetAttribute("align", out var align) || !IsAllowedHalignValue(align.Value))
                return;

            flow.AsFlow_MatType.Halign = align.Value;
            flow.AsFlowType.Halign = align.Value;
        }

        private static void SetFirstlineindentAttribute(this Serialization.Flow flow, XmlNode paragraph)
        {
            if (!paragraph.TryGetAttribute("style", out var style))
                return;

            var textIndent = TextIndentPattern().Match(style.Value).Groups[1].Value.Trim();
            // The indent is written only when the converter succeeds and gives a positive count,
            // so zero or negative indents leave the flow unchanged.
            if (textIndent is not null && HtmlSizeConverter.TryConvertToCharacters(textIndent, out var indentInCharacters) && indentInCharacters > 0)
            {
                flow.AsFlow_MatType.FirstlineIndent = indentInCharacters.ToString();
                flow.AsFlowType.FirstlineIndent = indentInCharacters.ToString();
            }
        }

        private static void SetInsetAttribute(this Serialization.Flow flow, XmlNode paragraph)
        {
            // The non-short-circuit | makes all four lookups run so every out value is assigned,
            // and the inset is set if any one margin parses; missing margins count as 0. For
            // example, style margin-left: 12pt yields inset 0, 12, 0, 0 in top, left, bottom,
            // right order.
            if (paragraph.TryGetAttribute("style", out var style) &&
                TryGetMarginValue(MarginRightPattern(), style, out var marginPtRight) |
                TryGetMarginValue(MarginLeftPattern(), style, out var marginPtLeft) |
                TryGetMarginValue(MarginBottomPattern(), style, out var marginPtBottom) |
                TryGetMarginValue(MarginTopPattern(), style, out var marginPtTop))
            {
                var inset = FormattableString.Invariant($"{marginPtTop}, {marginPtLeft}, {marginPtBottom}, {marginPtRight}");
                flow.AsFlow_MatType.Inset = inset;
                flow.AsFlowType.Inset = inset;
            }
        }

        private static bool TryGetMarginValue(Regex pattern, XmlAttribute style, out double marginValue)
        {
            var marginStr = pattern.Match(style.Value).Groups[1].Value.Trim();
            if (marginStr is null)
            {
                marginValue = 0;
                return false;
            }

            // Only a pt value is read. For margin-top: 5px the pt pattern finds nothing, the empty
            // string fails to parse, and the result is false with a value of 0.
            return double.TryParse(PtSizePattern().Match(marginStr).Groups[1].Value.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out marginValue);
        }

        private static bool IsAllowedHalignValue(string value) =>
            value == "leading" || value == "trailing" || value == "left" || value == "right" || value == "center" || value == "middle" ? true : false;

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

        public static void AddScalefactors(this Serialization.Flow flow, Serialization.SyreRiaScalefactorsType scales)
        {
            flow.AsFlowType.Scalefactors = scales;
            flow.AsFlow_MatType.Scalefactors = scales;
        }
    }
}
