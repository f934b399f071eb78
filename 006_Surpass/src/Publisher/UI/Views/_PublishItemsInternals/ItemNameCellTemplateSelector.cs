/*
 * Chooses the name-cell template for a publish-items row, so that item sets, items inside a set
 * and standalone items each get their own template.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    public class ItemNameCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemTemplate { get; set; } = null!;
        public DataTemplate ItemSetTemplate { get; set; } = null!;
        public DataTemplate ItemSetItemTemplate { get; set; } = null!;

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Set rows are matched first because ItemSetRowModel derives from ItemRowModel and
            // would otherwise fall into the item cases.
            return item switch
            {
                ItemSetRowModel => ItemSetTemplate,
                ItemRowModel { ItemSet: not null } => ItemSetItemTemplate,
                ItemRowModel => ItemTemplate,
                _ => base.SelectTemplate(item, container),
            };
        }
    }
}
