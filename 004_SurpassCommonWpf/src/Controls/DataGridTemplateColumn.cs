/*
 * Derives from the framework template column so that each generated cell presenter has its
 * Validation error template cleared, which hides the error adorner around template cell content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

public class DataGridTemplateColumn : System.Windows.Controls.DataGridTemplateColumn
{
    protected override FrameworkElement GenerateElement(System.Windows.Controls.DataGridCell cell, object dataItem)
    {
        ContentPresenter? contentPresentater = base.GenerateElement(cell, dataItem) as ContentPresenter;

        contentPresentater?.SetValue(System.Windows.Controls.Validation.ErrorTemplateProperty, null);

        return contentPresentater!;
    }
}
