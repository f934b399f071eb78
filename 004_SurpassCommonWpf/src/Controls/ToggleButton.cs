/*
 * Extends the WPF toggle button with a BorderCornerRadius dependency property for templates to
 * bind to.
 */
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
{
	public static readonly DependencyProperty BorderCornerRadiusProperty = DependencyProperty.Register(
		"BorderCornerRadius", typeof(CornerRadius), typeof(ToggleButton), new PropertyMetadata());

	static ToggleButton()
	{
		// Without this override the control would keep using the base ToggleButton's default style
		// instead of one keyed to this type.
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(typeof(ToggleButton)));
	}

	public CornerRadius BorderCornerRadius {
		get => (CornerRadius)GetValue(BorderCornerRadiusProperty);
		set => SetValue(BorderCornerRadiusProperty, value);
	}
}
