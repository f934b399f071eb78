/*
 * Control with a default style keyed to its own type and one string Information property, which
 * defaults to empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls
{
	public class InformationIcon : Control
	{
		public static readonly DependencyProperty InformationProperty =
			DependencyProperty.Register("Information", typeof(string), typeof(InformationIcon), 
				new PropertyMetadata(string.Empty));

		public string Information
		{
			get { return (string)GetValue(InformationProperty); }
			set { SetValue(InformationProperty, value); }
		}

		static InformationIcon()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(InformationIcon), new FrameworkPropertyMetadata(typeof(InformationIcon)));
		}
	}
}
