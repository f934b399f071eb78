/*
 * Code-behind for the main application window; it only loads XAML.
 */
using System.Windows;

namespace Surpass.Publisher.UI.Windows;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
