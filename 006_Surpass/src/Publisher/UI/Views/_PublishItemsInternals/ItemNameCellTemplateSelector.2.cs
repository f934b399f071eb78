/*
 * Picks the name-cell template for a row: one for item sets, one for items inside a set, and one
 * for standalone items.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public class ItemNameCellTemplateSelector : DataTemplateSelector
{
    public DataTemplate ItemTemplate { get; set; }
    public DataTemplate ItemSetTemplate { get; set; }
    public DataTemplate ItemSetItemTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // The order of the arms matters, since the ItemSet arm must come before the plain
        // ItemRowModel arm to ever match. Any other row falls back to the base selector.
        return item switch {
            ItemSetRowModel => ItemSetTemplate,
            ItemRowModel { ItemSet: not null } => ItemSetItemTemplate,
            ItemRowModel => ItemTemplate,
            _ => base.SelectTemplate(item, container)
        };
    }
}
