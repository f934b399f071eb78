/*
 * Code-behind for the publish wizard window, which lets code holding only an IClosable reference
 * close the window.
 */
namespace Surpass.Publisher.UI.Windows
{
    using Microsoft.Extensions.DependencyInjection;
    using Surpass.Publisher.App.Services;
    using Surpass.Publisher.UI.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PublishWizardWindow.xaml
    /// </summary>
    public partial class PublishWizardWindow : Window, IClosable
    {
        public PublishWizardWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that calls the window's own Close.
        /// </summary>
        void IClosable.Close()
        {
            this.Close();
        }
    }
}
