/*
 * Selects StringTemplate for string header items; other items, or a null StringTemplate, fall back
 * to the base selector, which returns null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

internal class HederedRowHeaderTemplateSelector : DataTemplateSelector
{
    public DataTemplate? StringTemplate { get; set; }

    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        if (item is not string || StringTemplate == null)
        {
            return base.SelectTemplate(item, container);
        }

        return StringTemplate;
    }
}
