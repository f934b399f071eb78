/*
 * WPF user control with no code-behind logic beyond building its XAML-defined content.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

public partial class IdReferenceSelector : UserControl
{
    public IdReferenceSelector() =>
        InitializeComponent();
}
