/*
 * Code-behind for a WPF user control that adds no behaviour beyond building its XAML-defined
 * content when constructed.
 */
namespace Surpass.Publisher.UI.Views
{
    using Microsoft.Extensions.DependencyInjection;
    using Surpass.Publisher.App.Services;
    using Surpass.Publisher.Features;
    using Surpass.Publisher.Features.ScriptsHtmlExport;
    using Surpass.Publisher.UI.Windows;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ExportExamsProgressView.xaml
    /// </summary>
    public partial class ExportExamsProgressView : UserControl
    {
        public ExportExamsProgressView()
        {
            // Generated from the markup; creates the XAML-declared elements, so it must run before
            // any of them are used.
            InitializeComponent();
        }
    }
}
