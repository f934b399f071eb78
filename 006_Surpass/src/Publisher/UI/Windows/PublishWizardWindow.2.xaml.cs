/*
 * Window code-behind that lets other code close it through the IClosable interface.
 */
namespace Surpass.Publisher.UI.Windows
{
    /// <summary>
    /// Interaction logic for PublishWizardWindow.xaml
    /// </summary>
    public partial class PublishWizardWindow : IClosable
    {
        public PublishWizardWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reachable only through an IClosable reference; forwards to the window's own Close.
        /// </summary>
        void IClosable.Close()
        {
            Close();
        }
    }
}
