/*
 * Picks the name-cell template for each row: set rows, rows that belong to a set and other rows
 * each get their own template. Any other object falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public class ItemNameCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemTemplate { set; get; }
        public DataTemplate ItemSetTemplate { set; get; }
        public DataTemplate ItemSetItemTemplate { set; get; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Set rows are also ItemRowModel instances, so their arm must come first.
            return item switch
            {
                ItemSetRowModel => ItemSetTemplate,
                ItemRowModel { ItemSet: not null} => ItemSetItemTemplate,
                ItemRowModel => ItemTemplate,
                _ => base.SelectTemplate(item, container),
            };
        }
    }
}
