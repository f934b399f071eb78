/*
 * Normalizes <p> elements to a limited set of attributes and style properties. ProcessParagraphs
 * expands a margin shorthand into four longhands and keeps only allowed style properties, with
 * lengths converted to points. It then filters tab_stops entries and drops every attribute outside
 * the allow lists. Two separate passes wrap bare paragraph text in <font> elements and strip
 * margin declarations. All these methods share the static allow lists, and the regexes parse style
 * text as "key: value" pairs.
 */
using HtmlAgilityPack;
using Surpass.Export.Html;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Surpass.Export.SyreRia
{
    public static partial class ParagraphExtensions
    {
        private const string _styleAttributeName = "style";

        /// <summary>
        /// Attribute names kept by ProcessParagraphs; align is checked against _alignAllowedValues
        /// instead.
        /// </summary>
        private static readonly string[] _allowedAttributes = new[]
        {
            "align",
            _styleAttributeName,
            "tab_stops",
        };

        private static readonly string[] _alignAllowedValues = new[]
        {
            "leading",
            "trailing",
            "left",
            "right",
            "center",
            "justify",
        };

        /// <summary>
        /// Keys kept in tab_stops. Their values pass through unchanged, except alignment, which is
        /// checked against the next list.
        /// </summary>
        private static readonly string[] _tabStopsAllowedValues = new[]
        {
            "interval",
            "tabset",
            "alignment",
        };

        private static readonly string[] _tabStopsAlignmentAllowedValues = new[]
        {
            "left",
            "right",
            "center",
            "decimal",
            "bar",
        };

        /// <summary>
        /// CSS properties kept by ConvertStyle. Every one except white-space must convert to points
        /// to survive.
        /// </summary>
        private static readonly string[] _styleAllowedValues = new[]
        {
            "text-indent",
            "margin-left",
            "margin-right",
            "margin-top",
            "margin-bottom",
            "white-space",
        };

        /// <summary>
        /// The only white-space value kept as written.
        /// </summary>
        private static readonly string[] _styleWhiteSpaceAllowedValues = new[]
        {
            "pre-wrap",
        };

        /// <summary>
        /// ConvertStyle runs before ConvertTabStops and before the final filter. Each of these
        /// steps may remove its attribute when nothing allowed remains.
        /// </summary>
        public static void ProcessParagraphs(this HtmlDocument htmlDoc)
        {
            foreach (var paragraph in htmlDoc.SelectNodesOrEmpty("//p"))
            {
                paragraph.ConvertStyle();
                paragraph.ConvertTabStops();
                paragraph.Attributes.Remove(x => !IsAllowedAttribute(x));
            }
        }

        /// <summary>
        /// Only direct text children are wrapped. Each is replaced by a new &lt;font&gt; at the
        /// same position and then moved inside it; the array snapshot is needed because
        /// ReplaceChild changes ChildNodes.
        /// </summary>
        public static void WrapParagraphTextNodesWithFont(this HtmlDocument htmlDoc)
        {
            foreach (var paragraph in htmlDoc.SelectNodesOrEmpty("//p"))
            {
                foreach (var child in paragraph.ChildNodes.Where(x => x.NodeType == HtmlNodeType.Text).ToArray())
                {
                    var font = htmlDoc.CreateElement("font");
                    paragraph.ReplaceChild(font, child);
                    font.AppendChild(child);
                }
            }
        }

        /// <summary>
        /// Removes the margin shorthand and side-specific margin declarations, so "margin-left:
        /// 5pt; text-indent: 2pt" becomes "text-indent: 2pt". An empty result drops the style
        /// attribute.
        /// </summary>
        public static void RemoveParagraphMargins(this HtmlDocument htmlDoc)
        {
            foreach (var paragraph in htmlDoc.SelectNodesOrEmpty("//p"))
            {
                var styleAttribute = paragraph.Attributes[_styleAttributeName];
                if (styleAttribute is not null)
                {
                    styleAttribute.Value = MarginRegex().Replace(styleAttribute.Value, string.Empty);

                    if (string.IsNullOrWhiteSpace(styleAttribute.Value))
                    {
                        paragraph.Attributes.Remove(styleAttribute);
                    }
                }
            }
        }

        private static void ConvertStyle(this HtmlNode paragraph)
        {
            var styleAttribute = paragraph.Attributes[_styleAttributeName];
            if (styleAttribute is null)
            {
                return;
            }

            paragraph.ConvertMargin();
            // When a key repeats, the last value wins. Because ConvertMargin prepends its
            // longhands, a margin-left that comes later in the original style overrides the one
            // expanded from the shorthand.
            var keyValuePairs = AttributeKeyValueRegex().Matches(styleAttribute.Value)
                .Where(x => x.Success)
                .GroupBy(x => x.Groups[1].Value.Trim(), x => x.Groups[2].Value.Trim())
                .ToDictionary(x => x.Key, x => x.Last());

            var newStyle = new List<string>();
            Func<string, string, string> getKeyValueStr = (key, value) => $"{key}: {value}";
            // Properties outside _styleAllowedValues, including the margin shorthand, are dropped.
            foreach (var (key, value) in keyValuePairs.Where(x => _styleAllowedValues.Contains(x.Key)))
            {
                if (key == "white-space" && _styleWhiteSpaceAllowedValues.Contains(value))
                {
                    newStyle.Add(getKeyValueStr(key, value));
                }
                else if (HtmlSizeConverter.TryConvertToPoints(value, out var points))
                {
                    newStyle.Add(getKeyValueStr(key, FormattableString.Invariant($"{points}pt")));
                }
            }

            styleAttribute.Value = string.Join("; ", newStyle);

            if (newStyle.Count == 0)
            {
                paragraph.Attributes.Remove(styleAttribute);
            }
        }

        /// <summary>
        /// Requires the style attribute, which ConvertStyle has already checked. Each value after
        /// "margin:" is captured, and the count follows CSS shorthand order: one value for all
        /// sides, two for vertical then horizontal, three for top, horizontal, bottom, and four for
        /// top, right, bottom, left. For "margin: 2pt 4pt" it prepends top 2pt, right 4pt, bottom
        /// 2pt, left 4pt; more than four values change nothing.
        /// </summary>
        private static void ConvertMargin(this HtmlNode node)
        {
            var styleAttribute = node.Attributes[_styleAttributeName];

            var style = styleAttribute.Value;
            var marginPatternMatch = MarginKeyValueRegex().Match(style);

            if (!marginPatternMatch.Success)
            {
                return;
            }

            var margins = marginPatternMatch.Groups[1];

            switch (margins.Captures.Count)
            {
                case 1:
                    SetMarginsToAttribute(styleAttribute, margins.Captures[0].Value, margins.Captures[0].Value, margins.Captures[0].Value, margins.Captures[0].Value); break;
                case 2:
                    SetMarginsToAttribute(styleAttribute, margins.Captures[0].Value, margins.Captures[1].Value, margins.Captures[0].Value, margins.Captures[1].Value); break;
                case 3:
                    SetMarginsToAttribute(styleAttribute, margins.Captures[0].Value, margins.Captures[1].Value, margins.Captures[2].Value, margins.Captures[1].Value); break;
                case 4:
                    SetMarginsToAttribute(styleAttribute, margins.Captures[0].Value, margins.Captures[1].Value, margins.Captures[2].Value, margins.Captures[3].Value); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike ConvertStyle, this keeps repeated keys, all of them in order. An alignment entry
        /// stays only if every comma-separated value is allowed, so "alignment: left, center" is
        /// kept and "alignment: left, dot" is dropped.
        /// </summary>
        private static void ConvertTabStops(this HtmlNode paragraph)
        {
            const string attributeName = "tab_stops";
            var tabStopsAttribute = paragraph.Attributes[attributeName];
            if (tabStopsAttribute is null)
            {
                return;
            }

            var keyValuePairs = AttributeKeyValueRegex().Matches(tabStopsAttribute.Value)
                .Where(x => x.Success)
                .Select(x => (x.Groups[1].Value.Trim(), x.Groups[2].Value.Trim()));

            var newTabStopsList = new List<string>();
            Func<string, string, string> getKeyValueStr = (key, value) => $"{key}: {value}";
            foreach (var (key, value) in keyValuePairs.Where(x => _tabStopsAllowedValues.Contains(x.Item1)))
            {
                if (key == "alignment" && value.Split(',').Any(x => !_tabStopsAlignmentAllowedValues.Contains(x.Trim())))
                {
                    continue;
                }

                newTabStopsList.Add(getKeyValueStr(key, value));
            }

            tabStopsAttribute.Value = string.Join("; ", newTabStopsList);

            if (newTabStopsList.Count == 0)
            {
                paragraph.Attributes.Remove(tabStopsAttribute);
            }
        }

        private static bool IsAllowedAttribute(this HtmlAttribute attribute)
        {
            if (attribute.Name == "align")
            {
                return _alignAllowedValues.Contains(attribute.Value); // leading|trailing|left|right|center|justify
            }

            return _allowedAttributes.Contains(attribute.Name);
        }

        /// <summary>
        /// Prepends the four longhands in top, right, bottom, left order, each ending in "; ", so
        /// "margin: 2pt" becomes "margin-top: 2pt; margin-right: 2pt; margin-bottom: 2pt;
        /// margin-left: 2pt; margin: 2pt". ConvertStyle later drops the trailing shorthand.
        /// </summary>
        public static void SetMarginsToAttribute(HtmlAttribute style, string marginTop, string marginRight, string marginBottom, string marginLeft)
        {
            const string marginTopKey = "margin-top";
            const string marginBottomKey = "margin-bottom";
            const string marginRightKey = "margin-right";
            const string marginLeftKey = "margin-left";
            Func<string, string, string> getKeyValueStr = (key, value) => $"{key}: {value}; ";

            style.Value = style.Value.Insert(0,
                  getKeyValueStr(marginTopKey, marginTop)
                + getKeyValueStr(marginRightKey, marginRight)
                + getKeyValueStr(marginBottomKey, marginBottom)
                + getKeyValueStr(marginLeftKey, marginLeft));
        }

        /// <summary>
        /// Group 1 is a property name and group 2 its value, made of letters, digits, spaces, %, -,
        /// . and commas. A value ends at a semicolon, whitespace or the end of the text.
        /// </summary>
        [GeneratedRegex(@"(?:([\w\-]+):\s?([\-\%\d\w\s.,]+)(?:;|\s|$))")]
        private static partial Regex AttributeKeyValueRegex();

        /// <summary>
        /// Matches "margin:" itself, not a side-specific property, and captures each
        /// number-with-unit value in group 1.
        /// </summary>
        [GeneratedRegex(@"(?:margin):\s?(?:(\d*\.?\d+\%?\w*)\s?)+")]
        private static partial Regex MarginKeyValueRegex();

        /// <summary>
        /// Matches margin and margin-top, -bottom, -left or -right declarations, together with
        /// their semicolon and surrounding whitespace.
        /// </summary>
        [GeneratedRegex(@"\s*margin(-(top|bottom|left|right))?\s*:\s*[^;]*;?\s*")]
        private static partial Regex MarginRegex();
    }
}
