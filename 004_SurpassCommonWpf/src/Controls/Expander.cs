/*
 * Framework Expander with an InfoMode property, defaulting to InfoModeEnum.None. It has its own
 * default style key, so the theme style keyed to this type replaces the base Expander's.
 */
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

public class Expander : System.Windows.Controls.Expander
{
    public static readonly DependencyProperty InfoModeProperty = DependencyProperty.Register("InfoMode", typeof(InfoModeEnum), typeof(Expander), new FrameworkPropertyMetadata(InfoModeEnum.None));

    public InfoModeEnum InfoMode
    {
        get { return (InfoModeEnum)GetValue(InfoModeProperty); }
        set { SetValue(InfoModeProperty, value); }
    }

    static Expander()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Expander), new FrameworkPropertyMetadata(typeof(Expander)));
    }
}
