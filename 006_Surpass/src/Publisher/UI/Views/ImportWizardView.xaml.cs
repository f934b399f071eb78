using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views
{
    /// <summary>
    ///     Interaction logic for ImportWizardView.xaml
    /// </summary>
    public partial class ImportWizardView : UserControl
    {
        /// <summary>
        /// All behaviour is in the XAML; the code-behind only loads it.
        /// </summary>
        public ImportWizardView() => InitializeComponent();
    }
}
