/*
 * Code-behind for the id/reference selector control; it only loads its XAML component tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public partial class IdReferenceSelector : UserControl
    {
        public IdReferenceSelector()
        {
            InitializeComponent();
        }
    }
}
