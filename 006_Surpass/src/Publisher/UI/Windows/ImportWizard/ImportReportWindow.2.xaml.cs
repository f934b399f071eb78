/*
 * Window code-behind that lets other code close it through the IClosable interface.
 */
namespace Surpass.Publisher.UI.Windows.ImportWizard
{
    /// <summary>
    /// Interaction logic for ImportReportWindow.xaml
    /// </summary>
    public partial class ImportReportWindow : IClosable
    {
        public ImportReportWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation that forwards IClosable.Close to the window's own Close.
        /// </summary>
        void IClosable.Close()
        {
            Close();
        }
    }
}
