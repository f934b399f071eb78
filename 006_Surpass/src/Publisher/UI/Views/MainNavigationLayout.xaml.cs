using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;
/// <summary>
/// Interaction logic for MainNavigationLayout.xaml
/// </summary>
public partial class MainNavigationLayout : UserControl
{
	public MainNavigationLayout()
	{
		InitializeComponent();
	}
}
