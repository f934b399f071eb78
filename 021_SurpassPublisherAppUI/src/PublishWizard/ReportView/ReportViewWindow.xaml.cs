/*
 * Code-behind for the report view window, which loads its markup and closes itself on request.
 */
using System.Windows;

namespace Surpass.Publisher.App.UI.PublishWizard.ReportView
{
    /// <summary>
    /// Interaction logic for ReportViewWindow.xaml
    /// </summary>
    public partial class ReportViewWindow : Window
    {

        public ReportViewWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Has a routed-event handler signature, so markup can bind it to a button click.
        /// </summary>
        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
