/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

public partial class CheckedUpdatesView : UserControl
{
	public CheckedUpdatesView()
	{
		InitializeComponent();
	}
}
