/*
 * Joins the publish ids of the given items into one "|"-separated string.
 */
namespace Surpass.Export.Spreadsheet;

public class EnemyItemsFormatter : IEnemyItemsFormatter
{
    public string Format(IEnumerable<EnemyItem> items)
    {
        return StringCreator.CreateArrayWithSeparator(items.Select(item => item.PublishId));
    }
}
