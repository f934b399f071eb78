using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

/// <summary>
/// Interaction logic for PublishTestView.xaml
/// </summary>
public partial class PublishTestView : UserControl
{
	public PublishTestView()
	{
		InitializeComponent();
	}
}
