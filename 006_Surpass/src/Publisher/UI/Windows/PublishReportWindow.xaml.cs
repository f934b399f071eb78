/*
 * Code-behind for a publish report window that adds no behaviour beyond building its XAML-defined
 * content.
 */
namespace Surpass.Publisher.UI.Windows
{
    using Microsoft.Extensions.DependencyInjection;
    using Surpass.Publisher.App.Services;
    using Surpass.Publisher.UI.Views;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PublishReportWindow.xaml
    /// </summary>
    public partial class PublishReportWindow : Window
    {
        public PublishReportWindow()
        {
            // Builds the elements declared in the window's markup.
            InitializeComponent();
        }
    }
}
