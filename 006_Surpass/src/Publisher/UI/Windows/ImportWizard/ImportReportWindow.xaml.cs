/*
 * Code-behind for an import report window that exposes Window.Close through IClosable.
 */
namespace Surpass.Publisher.UI.Windows.ImportWizard
{
    using Surpass.Publisher.UI.Windows;
    using System.Windows;

    /// <summary>
    /// Interaction logic for ImportReportWindow.xaml
    /// </summary>
    public partial class ImportReportWindow : Window, IClosable
    {
        public ImportReportWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that forwards to the window's own Close.
        /// </summary>
        void IClosable.Close()
        {
            this.Close();
        }
    }
}
