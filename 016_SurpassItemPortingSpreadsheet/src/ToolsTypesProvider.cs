/*
 * Groups rows by runtime type and gives every row in a group the same array of distinct tool types
 * used by any row of that type, sorted ascending.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet;

public class ToolsTypesProvider : IToolsTypesProvider
{
	public void Init(IEnumerable<ItemRow> rows)
	{
		var rowsGroups = rows.ToLookup(x => x.GetType());

		foreach (IGrouping<Type, ItemRow> rowsGroup in rowsGroups)
		{
			SetAllToolsTypes(rowsGroup);
		}
	}

	private static void SetAllToolsTypes(IEnumerable<ItemRow> rows)
	{
		if (!rows.Any())
		{
			return;
		}

		var allTools = rows.SelectMany(x => x.Tools).Select(x => x.Type).Distinct().OrderBy(x => x).ToArray();
		foreach (ItemRow row in rows)
		{
			row.AllToolsTypes = allTools;
		}
	}
}
