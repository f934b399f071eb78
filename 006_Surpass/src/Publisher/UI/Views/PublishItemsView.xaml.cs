using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

/// <summary>
/// Interaction logic for PublishItemsView.xaml
/// </summary>
public partial class PublishItemsView : UserControl
{
	public PublishItemsView()
	{
		InitializeComponent();
	}
}
