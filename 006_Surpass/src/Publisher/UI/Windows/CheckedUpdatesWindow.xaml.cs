/*
 * Code-behind for the updates window; it only loads its XAML.
 */
using System.Windows;

namespace Surpass.Publisher.UI.Windows;

public partial class CheckedUpdatesWindow : Window
{
    public CheckedUpdatesWindow()
    {
        InitializeComponent();
    }
}
