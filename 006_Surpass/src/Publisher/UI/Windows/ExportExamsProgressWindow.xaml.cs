/*
 * Code-behind for the export progress window; it only loads XAML.
 */
using System.Windows;

namespace Surpass.Publisher.UI.Windows;

public partial class ExportExamsProgressWindow : Window
{
    public ExportExamsProgressWindow()
    {
        InitializeComponent();
    }
}
