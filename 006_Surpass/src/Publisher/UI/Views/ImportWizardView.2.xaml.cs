using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views
{
    /// <summary>
    /// Vue pour le composant d'import
    /// </summary>
    public partial class ImportWizardView : System.Windows.Controls.UserControl
    {
        public ImportWizardView()
        {
            // Loads the XAML layout; the root grid field stays null until then.
            InitializeComponent();
        }
    }
}
