/*
 * Code-behind for the publish wizard window, which callers can also close through the IClosable
 * interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    /// <summary>
    /// Interaction logic for PublishWizardWindow.xaml
    /// </summary>
    public partial class PublishWizardWindow : Window, IClosable
    {
        internal PublishWizardWindow window;

        public PublishWizardWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IClosable reference; it forwards to
        /// Window.Close.
        /// </summary>
        void IClosable.Close()
        {
            this.Close();
        }
    }
}
