/*
 * Code-behind for a WPF user control; all behaviour comes from its XAML markup.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

public partial class ExportExamsTabControl : UserControl
{
    public ExportExamsTabControl() =>
        InitializeComponent();
}
