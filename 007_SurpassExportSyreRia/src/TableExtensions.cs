/*
 * Rewrites each table into attribute-based markup. It builds colgroup elements from the first
 * header or body row, copies style widths, heights, colors and alignment into attributes, and then
 * strips child tags and attributes outside fixed allowlists. Colgroups are added before that
 * filtering, and colgroup is on the tag allowlist, so they survive it. Each step reads the style
 * attribute before ProcessAttributes removes it. A nested table is processed as its own table,
 * because cells and rows are only handled by their nearest table ancestor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static partial class TableExtensions
{
    private static readonly string[] _tableAllowedTags =
    [
        "colgroup", "thead", "tbody", "tr", "td", "th",
        "b", "em", "font", "i", "p", "s", "strike", "strong", "sub", "sup", "u", "img", "span"
    ];

    private static readonly string[] _tableAllowedAttributes =
    [
        "rules", "frame", "border", "cellspacing", "cellpadding", "bgcolor", "width", "height"
    ];

    private static readonly string[] _tdAllowedAttributes = ["bgcolor", "colspan", "rowspan"];

    private static readonly string[] _thAllowedAttributes = ["bgcolor", "colspan"];

    private static readonly string[] _trAllowedAttributes = ["bgcolor"];

    private static readonly string[] _colgroupValignAllowedValues = ["top", "middle", "bottom"];

    private static readonly string[] _alignAllowedValues =
        ["leading", "trailing", "left", "right", "center", "justify"];

    public static void ProcessTables(this HtmlDocument htmlDoc)
    {
        foreach (var table in htmlDoc.SelectNodesOrEmpty("//table").ToArray())
        {
            table.ProcessColgroups();
            table.ProcessCells();
            table.ProcessAttributes();
        }
    }

    private static void ProcessColgroups(this HtmlNode table)
    {
        // FindColumns returns null only when the element or its first tr is missing. A thead row
        // with no th or td gives an empty sequence, so tbody is not tried.
        var columns = table.FindColumns("thead") ?? table.FindColumns("tbody");
        if (columns == null)
        {
            return;
        }

        var colgroups = CreateColgroups(columns);
        table.SetAverageColumnWidth(colgroups);

        var index = 0;
        foreach (var col in colgroups)
        {
            // Inserting at 0, 1, 2… places the colgroups first in the table, in column order.
            table.ChildNodes.Insert(index, col);
            index++;
        }
    }

    private static IEnumerable<HtmlNode> FindColumns(this HtmlNode table, string tagName)
    {
        var tableFragment = table.Element(tagName)?.Element("tr");
        return tableFragment?.ChildNodes.Where(x => x.Name == "th" || x.Name == "td");
    }

    private static IEnumerable<HtmlNode> CreateColgroups(IEnumerable<HtmlNode> columns)
    {
        var colgroups = new List<HtmlNode>();
        foreach (var col in columns)
        {
            // A cell with colspan 3 yields three colgroups. A colspan of 0 or less yields none.
            var colspan = col.GetAttributeValue("colspan", 1);
            for (var c = 0; c < colspan; c++)
            {
                var colgroup = HtmlNode.CreateNode("<colgroup />");
                colgroups.Add(colgroup);

                var style = col.Attributes.FirstOrDefault(x => x.Name == "style");
                if (style == null)
                {
                    continue;
                }

                var widthMatch = new Regex("width:\\s?([\\d]+)px(?:;|$)").Match(style.Value);
                var verticalAlignMatch = new Regex("vertical-align:\\s?([\\w]+)(?:;|$)").Match(style.Value);

                if (widthMatch.Success && int.TryParse(widthMatch.Groups[1].Value, out var width))
                {
                    // The width is split with integer division, so width: 301px over colspan 2
                    // gives 150 for each colgroup.
                    colgroup.SetAttributeValue("width", (width / colspan).ToString("F0"));
                }

                // The valign comparison is case-sensitive, so only lowercase top, middle or bottom
                // are kept.
                if (verticalAlignMatch.Success && _colgroupValignAllowedValues.Contains(verticalAlignMatch.Groups[1].Value))
                {
                    colgroup.SetAttributeValue("valign", verticalAlignMatch.Groups[1].Value);
                }
            }
        }

        return colgroups;
    }

    private static void SetAverageColumnWidth(this HtmlNode table, IEnumerable<HtmlNode> colgroups)
    {
        var style = table.Attributes.FirstOrDefault(x => x.Name == "style");
        if (style == null)
        {
            return;
        }

        var widthMatch = new Regex("(?:width):\\s?([\\d]+)px(?:;|$)").Match(style.Value);
        if (!widthMatch.Success || !int.TryParse(widthMatch.Groups[1].Value, out var tableWidth))
        {
            return;
        }

        // Shares the table's px width not yet used among colgroups with no width. For example, a
        // 600px table with columns of 100 and 200 and three unsized columns gives each unsized
        // column (600-300)/3 = 100.
        var colgroupsWithWidth = colgroups.Where(x => x.Attributes.Any(y => y.Name == "width"));
        var colgroupsWithoutWidth = colgroups.Except(colgroupsWithWidth);

        if (!colgroupsWithoutWidth.Any())
        {
            return;
        }

        var totalWidth = colgroupsWithWidth.Sum(x => int.Parse(x.Attributes["width"].Value));
        var averageWidth = (tableWidth - totalWidth) / colgroupsWithoutWidth.Count();
        // A negative remainder, from explicit widths wider than the table, leaves the unsized
        // colgroups without a width.
        if (averageWidth < 0)
        {
            return;
        }

        foreach (var column in colgroupsWithoutWidth)
        {
            column.SetAttributeValue("width", averageWidth.ToString());
        }
    }

    private static void ProcessCells(this HtmlNode table)
    {
        // The Ancestors filter skips cells of nested tables, which are handled when their own
        // table is processed.
        foreach (var th in table.SelectNodesOrEmpty(".//th").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessCell(th);
            th.Attributes.Remove(x => !_thAllowedAttributes.Contains(x.Name));
        }

        foreach (var td in table.SelectNodesOrEmpty(".//td").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessCell(td);
            // td keeps rowspan but th does not, so a rowspan on a header cell is dropped.
            td.Attributes.Remove(x => !_tdAllowedAttributes.Contains(x.Name));
        }

        foreach (var tr in table.SelectNodesOrEmpty(".//tr").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessRowBackground(tr);
            tr.Attributes.Remove(x => !_trAllowedAttributes.Contains(x.Name));
        }
    }

    private static void ProcessRowBackground(HtmlNode row)
    {
        var style = row.Attributes.FirstOrDefault(x => x.Name == "style");
        if (style == null)
        {
            return;
        }

        // Only word characters are captured, so values such as #fff or rgb(...) do not match and
        // no bgcolor is set.
        var backgroundMatch = new Regex("background-color:\\s?([\\w]+)(?:;|$)").Match(style.Value);
        if (backgroundMatch.Success)
        {
            row.SetAttributeValue("bgcolor", backgroundMatch.Groups[1].Value);
        }
    }

    private static void ProcessCell(HtmlNode cell)
    {
        // Runs before text alignment, so when a cell is wrapped the added dyn element ends up
        // inside the new paragraph.
        cell.ProcessEncodedSymbols();

        var style = cell.Attributes.FirstOrDefault(x => x.Name == "style");
        if (style == null)
        {
            return;
        }

        var backgroundMatch = new Regex("background-color:\\s?([\\w]+)(?:;|$)").Match(style.Value);
        if (backgroundMatch.Success)
        {
            cell.SetAttributeValue("bgcolor", backgroundMatch.Groups[1].Value);
        }

        var textAlignMatch = new Regex("text-align:\\s?([\\w]+)(?:;|$)").Match(style.Value);
        if (textAlignMatch.Success)
        {
            cell.ProcessTableCellTextAlign(textAlignMatch.Groups[1].Value);
        }
    }

    private static void ProcessEncodedSymbols(this HtmlNode cell)
    {
        if (!EncodedSymbolsToProcess().Match(cell.InnerHtml).Success)
        {
            return;
        }

        // The empty dyn element is prepended only when the cell's inner HTML contains &amp;, &lt;
        // or &gt;.
        var fakeDynamicElement = HtmlNode.CreateNode("<dyn></dyn>");
        cell.PrependChild(fakeDynamicElement);
    }

    private static void ProcessTableCellTextAlign(this HtmlNode cell, string alignValue)
    {
        if (!_alignAllowedValues.Contains(alignValue))
        {
            return;
        }

        var paragraph = HtmlNode.CreateNode("<p></p>");
        paragraph.SetAttributeValue("align", alignValue);

        // All current children move into one paragraph, which becomes the cell's only child and
        // carries the align value.
        paragraph.AppendChildren(cell.ChildNodes);
        cell.RemoveAllChildren();

        cell.AppendChild(paragraph);
    }

    private static void ProcessAttributes(this HtmlNode table)
    {
        var style = table.Attributes.FirstOrDefault(x => x.Name == "style");
        if (style != null)
        {
            // Existing width, height or bgcolor attributes are overwritten by values taken from
            // the style.
            var widthMatch = new Regex("(?:width):\\s?([\\d]+)px(?:;|$)").Match(style.Value);
            var heightMatch = new Regex("(?:height):\\s?([\\d]+)px(?:;|$)").Match(style.Value);
            var backgroundMatch = new Regex("background-color:\\s?([\\w]+)(?:;|$)").Match(style.Value);

            if (widthMatch.Success)
            {
                table.SetAttributeValue("width", widthMatch.Groups[1].Value);
            }

            if (heightMatch.Success)
            {
                table.SetAttributeValue("height", heightMatch.Groups[1].Value);
            }

            if (backgroundMatch.Success)
            {
                table.SetAttributeValue("bgcolor", backgroundMatch.Groups[1].Value);
            }
        }

        // Text nodes are named #text and are not on the allowlist, so they are removed along with
        // any other direct child not listed.
        table.ChildNodes
            .Where(x => !_tableAllowedTags.Contains(x.Name))
            .ToList()
            .ForEach(x => x.Remove());

        // The style attribute is not on the allowlist, so it is dropped here after its values have
        // been copied out.
        table.Attributes.Remove(x => !_tableAllowedAttributes.Contains(x.Name));
    }

    [GeneratedRegex("&(amp|lt|gt);")]
    private static partial Regex EncodedSymbolsToProcess();
}
