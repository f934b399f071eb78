/*
 * WPF user control whose constructor only loads its XAML-declared layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

public partial class DateRangeFilter : UserControl
{
    public DateRangeFilter() =>
        InitializeComponent();
}
