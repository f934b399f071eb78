/*
 * Attached IconStyle property that holds a Style on any UIElement, defaulting to null, with the
 * usual static Get and Set accessors for XAML.
 */
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

public class ErrorTemplate
{
    public static readonly DependencyProperty IconStyleProperty = DependencyProperty.RegisterAttached("IconStyle", typeof(Style), typeof(ErrorTemplate), new PropertyMetadata(null));

    public static Style GetIconStyle(UIElement control)
    {
        return (Style)control.GetValue(IconStyleProperty);
    }

    public static void SetIconStyle(UIElement control, Style style)
    {
        control.SetValue(IconStyleProperty, style);
    }
}
