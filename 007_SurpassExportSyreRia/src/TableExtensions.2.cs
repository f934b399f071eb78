/*
 * Rewrites every table in an HTML document into a restricted, attribute-based form. For each
 * table, colgroup elements are first built from the first row of thead, or of tbody when there is
 * no thead. Next, the th, td and tr elements that belong directly to that table turn their inline
 * styles into bgcolor and alignment markup. Finally, the table's own style becomes width, height
 * and bgcolor attributes, and disallowed children and attributes are stripped. Styles are parsed
 * with the regex patterns at the end of the class, and the allow-lists decide what survives.
 */
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static partial class TableExtensions
{
    /// <summary>
    /// Any direct child of a table whose name is not listed here is removed in ProcessAttributes,
    /// including text nodes and elements such as caption or tfoot.
    /// </summary>
    private static readonly string[] _tableAllowedTags =
    [
        "colgroup", "thead", "tbody", "tr", "td", "th",
        "b", "em", "font", "i", "p", "s", "strike",
        "strong", "sub", "sup", "u", "img", "span"
    ];

    private static readonly string[] _tableAllowedAttributes =
    [
        "rules", "frame", "border", "cellspacing",
        "cellpadding", "bgcolor", "width", "height"
    ];

    /// <summary>
    /// These allow-lists are applied only after a cell's or row's style has been converted, so the
    /// style attribute itself never survives.
    /// </summary>
    private static readonly string[] _tdAllowedAttributes = ["bgcolor", "colspan", "rowspan"];

    private static readonly string[] _thAllowedAttributes = ["bgcolor", "colspan"];

    private static readonly string[] _trAllowedAttributes = ["bgcolor"];

    private static readonly string[] _colgroupValignAllowedValues = ["top", "middle", "bottom"];

    private static readonly string[] _alignAllowedValues = ["leading", "trailing", "left", "right", "center", "justify"];

    public static void ProcessTables(this HtmlDocument htmlDoc)
    {
        // Nested tables appear in this list too and are handled in their own turn. The cell passes
        // filter by nearest table, so no cell is processed twice.
        foreach (var table in htmlDoc.SelectNodesOrEmpty("//table").ToArray())
        {
            table.ProcessColgroups();
            table.ProcessCells();
            table.ProcessAttributes();
        }
    }

    private static void ProcessColgroups(this HtmlNode table)
    {
        var columns = FindColumns(table, "thead") ?? FindColumns(table, "tbody");
        if (columns is null)
            return;

        var colgroups = CreateColgroups(columns);
        table.SetAverageColumnWidth(colgroups);

        var index = 0;
        foreach (var colgroup in colgroups)
        {
            // Colgroups go to the start of the table in column order: the first to index 0, the
            // next to index 1, and so on.
            table.ChildNodes.Insert(index, colgroup);
            index++;
        }
    }

    private static IEnumerable<HtmlNode>? FindColumns(HtmlNode table, string tagName)
    {
        var headerRow = table.Element(tagName)?.Element("tr");
        if (headerRow is null)
            return null;

        return headerRow.ChildNodes.Where(x => x.Name is "th" or "td");
    }

    private static IEnumerable<HtmlNode> CreateColgroups(IEnumerable<HtmlNode> columns)
    {
        var nodes = new List<HtmlNode>();

        foreach (var column in columns)
        {
            var colspan = column.GetAttributeValue("colspan", 1);

            // One colgroup is made per spanned column, so a cell with colspan 3 yields three. The
            // continue below still leaves an unstyled colgroup in the list.
            for (var i = 0; i < colspan; i++)
            {
                var colgroup = HtmlNode.CreateNode("<colgroup />");
                nodes.Add(colgroup);

                var styleAttribute = column.Attributes.FirstOrDefault(x => x.Name == "style");
                if (styleAttribute is null) continue;

                var widthMatch = TableWidthStylePattern().Match(styleAttribute.Value);
                var verticalAlignMatch = TableVerticalAlignStylePattern().Match(styleAttribute.Value);

                if (widthMatch.Success && int.TryParse(widthMatch.Groups[1].Value, out var width))
                {
                    // Integer division spreads the cell width across its span; for example, width:
                    // 100px with colspan 3 gives each colgroup "33".
                    colgroup.SetAttributeValue("width", (width / colspan).ToString("F0"));
                }

                if (verticalAlignMatch.Success &&
                    _colgroupValignAllowedValues.Contains(verticalAlignMatch.Groups[1].Value))
                {
                    colgroup.SetAttributeValue("valign", verticalAlignMatch.Groups[1].Value);
                }
            }
        }

        return nodes;
    }

    /// <summary>
    /// Gives every colgroup without a width an equal share of the table's px width, minus the
    /// widths already assigned. Example: a 600px table with colgroups of 100 and 200 plus two unset
    /// ones gives (600 - 300) / 2 = 150 each. If the assigned widths exceed the table width,
    /// nothing is set.
    /// </summary>
    private static void SetAverageColumnWidth(this HtmlNode table, IEnumerable<HtmlNode> colgroups)
    {
        var styleAttribute = table.Attributes.FirstOrDefault(x => x.Name == "style");
        if (styleAttribute is null) return;

        var widthMatch = TableWidthStylePattern().Match(styleAttribute.Value);
        if (!widthMatch.Success || !int.TryParse(widthMatch.Groups[1].Value, out var tableWidth))
            return;

        var valuedWidths = colgroups.Where(x => x.Attributes.Any(y => y.Name == "width")).ToList();
        var nodesWithoutWidthValues = colgroups.Except(valuedWidths);

        // Returning when every colgroup already has a width also keeps the division below from
        // dividing by zero.
        if (!nodesWithoutWidthValues.Any()) return;

        var occupiedWidth = valuedWidths.Sum(x => int.Parse(x.Attributes["width"].Value));
        var averageColumnWidth = (tableWidth - occupiedWidth) / nodesWithoutWidthValues.Count();

        if (averageColumnWidth < 0)
            return;

        foreach (var nodesWithoutWidthValue in nodesWithoutWidthValues)
        {
            nodesWithoutWidthValue.SetAttributeValue("width", averageColumnWidth.ToString());
        }
    }

    private static void ProcessCells(this HtmlNode table)
    {
        // The ancestor check keeps only cells whose nearest table is this one, so cells of a
        // nested table wait for that table's own pass. Styles are converted before the allow-list
        // removes the style attribute.
        foreach (var thNode in table.SelectNodesOrEmpty(".//th").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessCell(thNode);
            thNode.Attributes.Remove(x => !_thAllowedAttributes.Contains(x.Name));
        }

        foreach (var tdNode in table.SelectNodesOrEmpty(".//td").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessCell(tdNode);
            tdNode.Attributes.Remove(x => !_tdAllowedAttributes.Contains(x.Name));
        }

        foreach (var trNode in table.SelectNodesOrEmpty(".//tr").Where(x => x.Ancestors("table").First() == table))
        {
            ProcessRowBackground(trNode);
            trNode.Attributes.Remove(x => !_trAllowedAttributes.Contains(x.Name));
        }
    }

    private static void ProcessRowBackground(HtmlNode row)
    {
        var styleAttribute = row.Attributes.FirstOrDefault(x => x.Name == "style");
        if (styleAttribute is null) return;

        var backgroundMatch = BackgroundColorPattern().Match(styleAttribute.Value);
        if (backgroundMatch.Success)
        {
            row.SetAttributeValue("bgcolor", backgroundMatch.Groups[1].Value);
        }
    }

    private static void ProcessCell(HtmlNode cell)
    {
        // This runs first, so when text alignment later wraps the content in a paragraph, the dyn
        // element moves into that paragraph too.
        cell.ProcessEncodedSymbols();

        var styleAttribute = cell.Attributes.FirstOrDefault(x => x.Name == "style");
        if (styleAttribute is null) return;

        // The background pattern captures word characters only, so a colour written with a leading
        // '#' gives no match and no bgcolor.
        var backgroundMatch = BackgroundColorPattern().Match(styleAttribute.Value);
        if (backgroundMatch.Success)
        {
            cell.SetAttributeValue("bgcolor", backgroundMatch.Groups[1].Value);
        }

        var alignMatch = TextAlignPattern().Match(styleAttribute.Value);
        if (alignMatch.Success)
        {
            cell.ProcessTableCellTextAlign(alignMatch.Groups[1].Value);
        }
    }

    private static void ProcessEncodedSymbols(this HtmlNode cell)
    {
        // Inner HTML that contains an escaped &, < or > gets an empty dyn element as the cell's
        // first child.
        if (!EncodedSymbolsToProcess().Match(cell.InnerHtml).Success)
            return;

        var dyn = HtmlNode.CreateNode("<dyn></dyn>");
        cell.PrependChild(dyn);
    }

    /// <summary>
    ///     SyreRia cells only allow 'align' attribute.
    ///     Therefore operate on a child tag and move it's child nodes into that.
    /// </summary>
    private static void ProcessTableCellTextAlign(this HtmlNode cell, string alignValue)
    {
        // Values outside _alignAllowedValues, such as "start", leave the cell unchanged.
        if (!_alignAllowedValues.Contains(alignValue)) return;

        var paragraph = HtmlNode.CreateNode("<p></p>");
        paragraph.SetAttributeValue("align", alignValue);
        paragraph.AppendChildren(cell.ChildNodes);
        // Clearing the cell before appending leaves the new paragraph as its only child.
        cell.RemoveAllChildren();
        cell.AppendChild(paragraph);
    }

    private static void ProcessAttributes(this HtmlNode table)
    {
        var styleAttribute = table.Attributes.FirstOrDefault(x => x.Name == "style");
        if (styleAttribute is not null)
        {
            var widthMatch = TableWidthStylePattern().Match(styleAttribute.Value);
            var heightMatch = TableHeightStylePattern().Match(styleAttribute.Value);
            var backgroundMatch = BackgroundColorPattern().Match(styleAttribute.Value);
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

        // Only direct children are filtered. Colgroups inserted earlier survive because they are
        // on the allow-list, while whitespace text nodes are removed.
        table.ChildNodes.Where(x => !_tableAllowedTags.Contains(x.Name)).ToList().ForEach(x => x.Remove());
        table.Attributes.Remove(x => !_tableAllowedAttributes.Contains(x.Name));
    }

    /// <summary>
    /// Width and height are read only as whole px numbers, so "50%" or "12.5px" gives no match and
    /// no width or height is set from them.
    /// </summary>
    [GeneratedRegex("(?:width):\\s?([\\d]+)px(?:;|$)")]
    private static partial Regex TableWidthStylePattern();

    [GeneratedRegex("(?:height):\\s?([\\d]+)px(?:;|$)")]
    private static partial Regex TableHeightStylePattern();

    [GeneratedRegex("vertical-align:\\s?([\\w]+)(?:;|$)")]
    private static partial Regex TableVerticalAlignStylePattern();

    [GeneratedRegex("background-color:\\s?([\\w]+)(?:;|$)")]
    private static partial Regex BackgroundColorPattern();

    [GeneratedRegex("text-align:\\s?([\\w]+)(?:;|$)")]
    private static partial Regex TextAlignPattern();

    [GeneratedRegex("&(amp|lt|gt);")]
    private static partial Regex EncodedSymbolsToProcess();
}
