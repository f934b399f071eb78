/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

public partial class PublishWizardView : UserControl
{
	public PublishWizardView()
	{
		InitializeComponent();
	}
}
