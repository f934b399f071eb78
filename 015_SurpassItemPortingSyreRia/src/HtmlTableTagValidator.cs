/*
 * Yields one fixed note for every <table> element and throws on enumeration if the node is not a
 * table; HtmlValidator checks where a table may sit.
 */
using HtmlAgilityPack;

namespace Surpass.ItemPorting.SyreRia;

public static class HtmlTableTagValidator
{
    public static IEnumerable<ErrorMessage> Validate(HtmlNode table, string componentName)
    {
        if (table.Name != "table")
        {
            throw new ArgumentException("Node is not <table> tag.");
        }

        yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: tag, \"<table>\" will be exported with changes");
    }
}
