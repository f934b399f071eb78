/*
 * Joins the publish ids of the given enemy items into one "|"-separated string.
 */
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet;

public class EnemyItemsFormatter : IEnemyItemsFormatter
{
	public string Format(IEnumerable<EnemyItem> items)
	{
		return StringCreator.CreateArrayWithSeparator(items.Select(item => item.PublishId));
	}
}
