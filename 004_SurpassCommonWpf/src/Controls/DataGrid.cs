/*
 * Subclasses the WPF DataGrid so that it picks up the default style keyed to this type.
 */
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

public class DataGrid : System.Windows.Controls.DataGrid
{
    static DataGrid()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(typeof(DataGrid)));
    }
}
