/*
 * Groups rows by their runtime type and gives every row in a group the same sorted, distinct list
 * of tool types found across that group. Rows of one kind therefore share their tool columns.
 */
namespace Surpass.Export.Spreadsheet;

public class ToolsTypesProvider : IToolsTypesProvider
{
    public void Init(IEnumerable<ItemRow> rows)
    {
        var lookup = rows.ToLookup(x => x.GetType());

        foreach (var rowsOfType in lookup)
        {
            SetAllToolsTypes(rowsOfType);
        }
    }

    private static void SetAllToolsTypes(IEnumerable<ItemRow> rows)
    {
        if (!rows.Any())
        {
            return;
        }
        
        var allToolsTypes = rows
            .SelectMany(x => x.Tools)
            .Select(x => x.Type)
            .Distinct()
            .OrderBy(x => x)
            .ToArray();

        foreach (var row in rows)
        {
            row.AllToolsTypes = allToolsTypes;
        }
    }
}
