/*
 * Builds the publish wizard's WPF user control from its XAML markup.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

public partial class PublishWizardView : UserControl
{
    public PublishWizardView()
    {
        // Loads the XAML so its named elements exist before use.
        InitializeComponent();
    }
}
