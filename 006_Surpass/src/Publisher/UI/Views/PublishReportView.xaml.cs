/*
 * Code-behind for a report control whose close handler closes whichever window currently hosts the
 * control.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

public partial class PublishReportView : UserControl
{
	public PublishReportView()
	{
		InitializeComponent();
	}

	private void CloseWindow(object sender, RoutedEventArgs e)
	{
		Window.GetWindow(this).Close();
	}
}
