using System.Windows;

namespace Surpass.Wpf.Controls;

/// <summary>
/// Values are explicit so numeric bindings keep their meaning if members are reordered.
/// </summary>
public enum ProgressState
{
    InProgress = 0,
    Paused = 1,
    Completed = 2
}

/// <summary>
/// Interaction logic for HorizontalProgressControl.xaml
/// </summary>
public partial class HorizontalProgressControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HorizontalProgressControl"/> class.
    /// </summary>
    public HorizontalProgressControl()
    {
        InitializeComponent();
    }
}
