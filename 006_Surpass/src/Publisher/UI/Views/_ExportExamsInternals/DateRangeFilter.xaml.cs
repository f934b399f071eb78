/*
 * Code-behind for the date range filter control; it only loads its XAML component tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public partial class DateRangeFilter : UserControl
    {
        public DateRangeFilter()
        {
            InitializeComponent();
        }
    }
}
