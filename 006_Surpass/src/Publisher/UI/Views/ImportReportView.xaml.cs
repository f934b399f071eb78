/*
 * Code-behind for the import report control: builds its XAML content and, on the close handler,
 * closes whichever window hosts it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views
{
    /// <summary>
    ///     Interaction logic for ImportReportView.xaml
    /// </summary>
    public partial class ImportReportView : UserControl
    {
        public ImportReportView() => InitializeComponent();

        private void CloseWindow(object sender, RoutedEventArgs e) => Window.GetWindow(this).Close();
    }
}
