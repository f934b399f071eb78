/*
 * Code-behind for the settings control. Its hyperlink handler opens the requested address through
 * the operating system shell and marks the navigation event handled.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Surpass.Publisher.UI.Views;

public partial class SettingsView : UserControl
{
	public SettingsView()
	{
		InitializeComponent();
	}

	private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
	{
		Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
		e.Handled = true;
	}
}
